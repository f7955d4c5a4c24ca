/*
 * Declares four serializable named options, with no behaviour attached here.
 */
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
