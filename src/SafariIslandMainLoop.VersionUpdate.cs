public partial class SafariIslandMainLoop : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Reads the saved music preference, applies one of two fixed layouts chosen by device flag or
	/// screen width, and then, for every device, scales the blood overlays and stretches the fade
	/// overlay to the screen. The fixed layouts write absolute values, so calling it twice gives
	/// the same result for those fields.
	/// </summary>
	public virtual void  VersionUpdate()
	{
		MusicOn = true;
		// PlayerPrefs.GetInt returns 0 when the key has never been saved, so a fresh install keeps
		// MusicOn true.
		MusicOnData = UnityEngine.PlayerPrefs.GetInt("MusicOnData");
		// Any stored value of 5 or more turns music off; lower values leave it on.
		if (MusicOnData >= 5)
			MusicOn = false;
		// The two device branches are not exclusive. If both conditions hold, the second branch
		// runs later and its QuestOpenHeight, QuestOpenSize, quest z, scroll limits and FPS offset
		// replace the ones set here.
		if (IpadVersion || OurScreenWidth == 1024)
		{
			ScrollMinTouch = 120;
			ScrollMaxTouch = 900;
			ScrollYTouch = 200;
			QuestOpenHeight = - 0.125f;
			QuestOpenSize = 0.29f;
			// localPosition returns a Vector3 copy, so the copy is changed and assigned back;
			// setting .z on the property directly does not compile. The same copy, edit and assign
			// pattern is used for every pixelInset, pixelOffset and localScale below.
			UnityEngine.Vector3 questPosition = ScrollQuestTransform.localPosition;
			// The quest transform's z is kept equal to QuestOpenSize, 0.29 here and 0.23 in the
			// second branch.
			questPosition.z = 0.29f;
			ScrollQuestTransform.localPosition = questPosition;
			UnityEngine.Vector2 fpsOffset = FPSImage.pixelOffset;
			fpsOffset.y = 750;
			FPSImage.pixelOffset = fpsOffset;
		}
		if (IphoneVersion || OurScreenWidth == 480)
		{
			QuestOpenHeight = - 0.08f;
			QuestOpenSize = 0.23f;
			UnityEngine.Vector3 questPosition = ScrollQuestTransform.localPosition;
			questPosition.z = 0.23f;
			ScrollQuestTransform.localPosition = questPosition;

			// The inset variable is reused for each element, and each one starts from that
			// element's current inset, so fields not written here keep their existing values.
			UnityEngine.Rect inset = RifleBulletButtonImage.pixelInset;
			inset.x = 365;
			inset.width = 115;
			inset.height = 90;
			RifleBulletButtonImage.pixelInset = inset;

			// Only RifleBullet entries 1 to 3 are moved, which needs an array of at least four
			// entries. Their x steps by 25 (385, 410, 435).
			inset = RifleBullet[1].pixelInset;
			inset.x = 385;
			inset.y = 5;
			RifleBullet[1].pixelInset = inset;

			inset = RifleBullet[2].pixelInset;
			inset.x = 410;
			inset.y = 8;
			RifleBullet[2].pixelInset = inset;

			inset = RifleBullet[3].pixelInset;
			inset.x = 435;
			inset.y = 5;
			RifleBullet[3].pixelInset = inset;

			// The texture is swapped before the inset is resized to 480 by 320.
			ZoomScopeImage.texture = ZoomScopeTexture;
			inset = ZoomScopeImage.pixelInset;
			inset.width = 480;
			inset.height = 320;
			ZoomScopeImage.pixelInset = inset;

			inset = ZoomInOut128Image.pixelInset;
			inset.x = 390;
			inset.y = 100;
			inset.width = 80;
			inset.height = 80;
			ZoomInOut128Image.pixelInset = inset;

			inset = ZoomOutButtonImage.pixelInset;
			inset.x = 380;
			inset.y = 90;
			inset.width = 50;
			inset.height = 90;
			ZoomOutButtonImage.pixelInset = inset;

			inset = ZoomInButtonImage.pixelInset;
			inset.x = 430;
			inset.y = 90;
			inset.width = 50;
			inset.height = 90;
			ZoomInButtonImage.pixelInset = inset;

			inset = ZoomIcon128Image.pixelInset;
			inset.x = 388;
			inset.y = 178;
			inset.width = 80;
			inset.height = 80;
			ZoomIcon128Image.pixelInset = inset;

			inset = XPBarImage.pixelInset;
			inset.x = 340;
			inset.y = 285;
			XPBarImage.pixelInset = inset;

			inset = XPGaugeImage.pixelInset;
			inset.x = 366;
			inset.y = 291;
			XPGaugeImage.pixelInset = inset;

			inset = HealthBarImage.pixelInset;
			inset.x = 340;
			inset.y = 255;
			HealthBarImage.pixelInset = inset;

			inset = HealthGaugeImage.pixelInset;
			inset.x = 366;
			inset.y = 261;
			HealthGaugeImage.pixelInset = inset;

			UnityEngine.Vector2 xpOffset = XPTextImage.pixelOffset;
			xpOffset.x = 415;
			xpOffset.y = 302;
			XPTextImage.pixelOffset = xpOffset;

			inset = ZoomMarkerLeftImage.pixelInset;
			inset.x = 102;
			inset.y = 154;
			inset.width = 48;
			inset.height = 13;
			ZoomMarkerLeftImage.pixelInset = inset;

			inset = ZoomMarkerRightImage.pixelInset;
			inset.x = 307;
			inset.y = 154;
			inset.width = 48;
			inset.height = 13;
			ZoomMarkerRightImage.pixelInset = inset;

			// The radar object is scaled evenly on all three axes.
			UnityEngine.Vector3 scale = RadarObj.transform.localScale;
			scale.x = 1.4f;
			scale.y = 1.4f;
			scale.z = 1.4f;
			RadarObj.transform.localScale = scale;

			// Camera.rect is in normalized viewport units, not pixels.
			RadarCamera.orthographicSize = 170.0f;
			RadarCamera.rect = new UnityEngine.Rect(0.0f, 0.64f, 0.25f, 1.0f);

			// Only x and z change, so the point's y scale keeps its current value.
			scale = RadarPointObj.transform.localScale;
			scale.x = 6.1f;
			scale.z = 6.1f;
			RadarPointObj.transform.localScale = scale;

			// Only x and y change; z keeps its current value.
			scale = RadarOccluderObj.transform.localScale;
			scale.x = 200;
			scale.y = 200;
			RadarOccluderObj.transform.localScale = scale;

			inset = MapHomeImage.pixelInset;
			inset.x = 410;
			inset.y = 7;
			MapHomeImage.pixelInset = inset;

			inset = MapQuestImage.pixelInset;
			inset.x = 3;
			inset.y = 7;
			MapQuestImage.pixelInset = inset;

			// MusicImage, MusicOffImage and MusicButtonImage get the same x and y, so they sit on
			// top of one another.
			inset = MusicImage.pixelInset;
			inset.x = 410;
			inset.y = 250;
			MusicImage.pixelInset = inset;

			inset = MusicOffImage.pixelInset;
			inset.x = 410;
			inset.y = 250;
			MusicOffImage.pixelInset = inset;

			inset = MusicButtonImage.pixelInset;
			inset.x = 410;
			inset.y = 250;
			MusicButtonImage.pixelInset = inset;

			ScrollMinTouch = 100;
			ScrollMaxTouch = 380;
			ScrollYTouch = 100;

			UnityEngine.Vector2 fpsOffset = FPSImage.pixelOffset;
			fpsOffset.y = 300;
			FPSImage.pixelOffset = fpsOffset;

			inset = GunSightImage.pixelInset;
			inset.x = 224;
			inset.y = 144;
			inset.width = 32;
			inset.height = 32;
			GunSightImage.pixelInset = inset;

			inset = ScrollMapImage.pixelInset;
			inset.x = 140;
			inset.y = 56;
			inset.width = 212;
			inset.height = 212;
			ScrollMapImage.pixelInset = inset;

			inset = ScrollMapCompassImage.pixelInset;
			inset.x = 110;
			inset.y = 200;
			inset.width = 64;
			inset.height = 64;
			ScrollMapCompassImage.pixelInset = inset;
		}

		// Runs for every device. Width is scaled before x is computed so the centering uses the
		// scaled width. For example, width 100, TScreenX 2 and OurScreenWidth 960 give width 200
		// and x 380.
		UnityEngine.Rect bloodInset = BloodSplashImage.pixelInset;
		bloodInset.width = bloodInset.width * TScreenX;
		bloodInset.height = bloodInset.height * TScreenY;
		bloodInset.x = OurScreenWidth / 2 - bloodInset.width / 2;
		bloodInset.y = bloodInset.y * TScreenY;
		BloodSplashImage.pixelInset = bloodInset;

		bloodInset = BloodPosionImage.pixelInset;
		bloodInset.width = bloodInset.width * TScreenX;
		bloodInset.height = bloodInset.height * TScreenY;
		bloodInset.x = OurScreenWidth / 2 - bloodInset.width / 2;
		bloodInset.y = bloodInset.y * TScreenY;
		BloodPosionImage.pixelInset = bloodInset;

		bloodInset = BloodSlashImage.pixelInset;
		bloodInset.width = bloodInset.width * TScreenX;
		bloodInset.height = bloodInset.height * TScreenY;
		bloodInset.x = OurScreenWidth / 2 - bloodInset.width / 2;
		bloodInset.y = bloodInset.y * TScreenY;
		BloodSlashImage.pixelInset = bloodInset;

		// Uses Screen.width and Screen.height, not OurScreenWidth. Only width and height change,
		// so the inset's x and y are left as they are.
		UnityEngine.Rect fadeInset = FadeOutImage.pixelInset;
		fadeInset.width = UnityEngine.Screen.width;
		fadeInset.height = UnityEngine.Screen.height;
		FadeOutImage.pixelInset = fadeInset;
	}
}
