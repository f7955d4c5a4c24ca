/*
 * Adjusts the heads-up display and pause menu to the screen at startup and restores the saved
 * music on/off choice. A 1024-wide or iPad screen gets fixed pixel positions for the pause menu
 * and FPS readout. A 480-wide or iPhone screen gets fixed positions and sizes for the weapon,
 * zoom, health, XP, radar, music and map elements. After either or neither of those blocks, three
 * blood overlays are scaled by TScreenX and TScreenY and centred horizontally, and the fade
 * overlay is stretched to the whole screen. Each position, size and scale change reads a struct
 * property into a local, edits one component and assigns the local back, because editing the
 * returned copy alone would leave the element unchanged.
 */
using UnityEngine;
using System;

public partial class AssassinMainLoopBackUp : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and returns nothing; it works only through fields of this partial class,
    /// the two device flags and OurScreenWidth. The device blocks overwrite values with constants,
    /// so repeating them gives the same result. The blood overlay steps multiply the current width,
    /// height and y by TScreenX or TScreenY, so each further call scales those three overlays
    /// again. For example, a width of 100 with TScreenX 2 becomes 200 after one call and 400 after
    /// a second.
    /// </summary>
    public virtual void VersionUpdate()
    {
        // Music starts as on and is switched off only by the saved value. PlayerPrefs.GetInt
        // returns 0 when the key has never been saved, so a first run keeps music on. A stored 4
        // leaves MusicOn true, while a stored 5 or any larger number turns it off.
        MusicOn = true;
        MusicOnData = PlayerPrefs.GetInt("MusicOnData");
        if (MusicOnData >= 5)
            MusicOn = false;

        // Matches either the iPad flag or a screen width of exactly 1024, so a width of 1023 or
        // 2048 is skipped unless IpadVersion is set. This is a separate if, not an else branch. If
        // the 480 condition below also holds, both blocks run in order and the later one decides
        // the shared fields.
        if (IpadVersion || OurScreenWidth == 1024)
        {
            // These three touch-scroll values are set only inside the device blocks. On a screen
            // that matches neither block they keep whatever values they already had. The 480 block
            // assigns them again, replacing these numbers when both conditions are true.
            ScrollMinTouch = 120;
            ScrollMaxTouch = 900;
            ScrollYTouch = 200;

            // Only the x and y of the pause scroll's local scale are set, to 0.003 and 0.004, and
            // z stays as it was. localScale returns a Vector3 by value, hence the copy into Init,
            // the edit and the assignment back.
            var scrollPauseScaleX = 0.003f;
            float TianchiX = scrollPauseScaleX;

            // Init is a copy of the scale, not a reference to it, and the change reaches the
            // transform only on the assignment below.
            Vector3 Init = ScrollPauseTransform.localScale;
            Init.x = TianchiX;
            ScrollPauseTransform.localScale = Init;

            var scrollPauseScaleY = 0.004f;
            float TianchiY = scrollPauseScaleY;

            // The scale is read again after the x write so that the y edit starts from the updated
            // vector and keeps the new x of 0.003.
            Vector3 TScrollPauseTransform = ScrollPauseTransform.localScale;
            TScrollPauseTransform.y = TianchiY;
            ScrollPauseTransform.localScale = TScrollPauseTransform;

            // The three pause menu images get x positions of 440, 450 and 413 pixels. Each value
            // passes through a second local before being written, which does not change the
            // result.
            var pauseResumeImageX = 440;
            int PauseResume1XX = pauseResumeImageX;

            // pixelInset is a Rect returned by value, so the same read, edit and write-back
            // pattern is needed for every single coordinate set in this method.
            Rect PauseResumeImageTexture = PauseResumeImage.pixelInset;
            PauseResumeImageTexture.x = PauseResume1XX;
            PauseResumeImage.pixelInset = PauseResumeImageTexture;

            // The image y values are 450, 390 and 330. They step down by 60 pixels, so the three
            // entries stack as equally spaced rows.
            var pauseResumeImageY = 450;

            int PauseResume1YY = pauseResumeImageY;

            // Reading pixelInset again picks up the x of 440 just written, so the y edit does not
            // undo it.
            Rect PauseResumeImageTexture222 = PauseResumeImage.pixelInset;
            PauseResumeImageTexture222.y = PauseResume1YY;
            PauseResumeImage.pixelInset = PauseResumeImageTexture222;

            // The second pause image sits 10 pixels to the right of the first, at x 450, with y
            // 390 set next.
            var pauseQuestImageX = 450;
            int Loading1XX = pauseQuestImageX;

            Rect PauseQuestImageText = PauseQuestImage.pixelInset;
            PauseQuestImageText.x = Loading1XX;
            PauseQuestImage.pixelInset = PauseQuestImageText;

            var pauseQuestImageY = 390;
            int Loading1YY = pauseQuestImageY;

            Rect PauseQuestImage222 = PauseQuestImage.pixelInset;
            PauseQuestImage222.y = Loading1YY;
            PauseQuestImage.pixelInset = PauseQuestImage222;

            // The third pause image is placed furthest left, at x 413, with y 330 set next.
            var pauseQuitImageX = 413;
            int LoadingNumberXX = pauseQuitImageX;

            Rect PauseQuitImageText = PauseQuitImage.pixelInset;
            PauseQuitImageText.x = LoadingNumberXX;
            PauseQuitImage.pixelInset = PauseQuitImageText;

            var pauseQuitImageY = 330;
            int LoadingNumberYY = pauseQuitImageY;

            Rect PauseQuitImage222 = PauseQuitImage.pixelInset;
            PauseQuitImage222.y = LoadingNumberYY;
            PauseQuitImage.pixelInset = PauseQuitImage222;

            // The three pause texts use pixelOffset, a Vector2, and share one x of 515. Their y
            // values of 475, 415 and 355 are each 25 above the matching image y (450, 390, 330)
            // and keep the same 60-pixel spacing.
            var pauseResumeTexX = 515;
            int iCurrentSelectGUIX = pauseResumeTexX;

            // pixelOffset is copied, edited and assigned back like pixelInset. Only the x
            // component changes here, and y is set separately afterwards.
            Vector2 PauseResumeTexture = PauseResumeTex.pixelOffset;
            PauseResumeTexture.x = iCurrentSelectGUIX;
            PauseResumeTex.pixelOffset = PauseResumeTexture;

            var pauseResumeTexY = 475;
            int iCurrentSelectGUIY = pauseResumeTexY;

            Vector2 PauseResume22Texture = PauseResumeTex.pixelOffset;
            PauseResume22Texture.y = iCurrentSelectGUIY;
            PauseResumeTex.pixelOffset = PauseResume22Texture;

            var pauseQuestTexX = 515;
            int iCurrentUp1GUIX = pauseQuestTexX;

            Vector2 PauseQuestTexture = PauseQuestTex.pixelOffset;
            PauseQuestTexture.x = iCurrentUp1GUIX;
            PauseQuestTex.pixelOffset = PauseQuestTexture;

            var pauseQuestTexY = 415;
            int iCurrentUp1GUIY = pauseQuestTexY;

            Vector2 PauseQuest22Texture = PauseQuestTex.pixelOffset;
            PauseQuest22Texture.y = iCurrentUp1GUIY;
            PauseQuestTex.pixelOffset = PauseQuest22Texture;

            var pauseQuitTexX = 515;
            int iCurrentUp2GUIX = pauseQuitTexX;

            Vector2 PauseQuitTexture = PauseQuitTex.pixelOffset;
            PauseQuitTexture.x = iCurrentUp2GUIX;
            PauseQuitTex.pixelOffset = PauseQuitTexture;

            var pauseQuitTexY = 355;
            int iCurrentUp2GUIY = pauseQuitTexY;

            Vector2 PauseQuit22Texture = PauseQuitTex.pixelOffset;
            PauseQuit22Texture.y = iCurrentUp2GUIY;
            PauseQuitTex.pixelOffset = PauseQuit22Texture;

            // Moves the FPS readout to a vertical offset of 750 and leaves its x offset as it was.
            // The 480 block sets this y again, to 300, when both conditions hold.
            var fpsImageY = 750;
            int JumpGUIY = fpsImageY;

            Vector2 FPSImageTexture = FPSImage.pixelOffset;
            FPSImageTexture.y = JumpGUIY;
            FPSImage.pixelOffset = FPSImageTexture;

        }

        // Matches the iPhone flag or a width of exactly 480. Everything below up to the closing
        // brace lays out the in-game HUD for a 480-by-320 layout, as the full-screen zoom scope
        // size shows. Most elements get x, y, width and height, but the map icons get only a size.
        if (IphoneVersion || OurScreenWidth == 480)
        {
            // The rifle button is placed at x 365 with width 115, so it spans 365 to 480 and its
            // right edge meets the right edge of a 480-pixel screen. Its height is set to 90 and
            // its y is left unchanged.
            var rifleButtonX = 365;
            int RifleBulletButtonImageXX = rifleButtonX;

            Rect RifleBulletButtonImageTexture = RifleBulletButtonImage.pixelInset;
            RifleBulletButtonImageTexture.x = RifleBulletButtonImageXX;
            RifleBulletButtonImage.pixelInset = RifleBulletButtonImageTexture;

            var rifleButtonWidth = 115;
            int RifleBulletButtonImageWW = rifleButtonWidth;

            Rect RifleBulletButtonImageTexture22 = RifleBulletButtonImage.pixelInset;
            RifleBulletButtonImageTexture22.width = RifleBulletButtonImageWW;
            RifleBulletButtonImage.pixelInset = RifleBulletButtonImageTexture22;

            var rifleButtonHeight = 90;

            int RifleBulletButtonImageHH = rifleButtonHeight;

            Rect RifleBulletButtonImageTexture33 = RifleBulletButtonImage.pixelInset;
            RifleBulletButtonImageTexture33.height = RifleBulletButtonImageHH;
            RifleBulletButtonImage.pixelInset = RifleBulletButtonImageTexture33;

            // The three rifle bullets sit at x 385, 410 and 435, 25 pixels apart, with y values of
            // 5, 8 and 5, so the middle one is 3 pixels higher. Only indices 1 to 3 are touched,
            // so RifleBullet must have at least four entries or the index will throw.
            var rifleBullet1X = 385;
            int RifleBullet1XX = rifleBullet1X;

            // Each bullet's pixelInset is read, edited and written back on its own, so changing
            // one bullet never moves the others.
            Rect RifleBullet10 = RifleBullet[1].pixelInset;
            RifleBullet10.x = RifleBullet1XX;
            RifleBullet[1].pixelInset = RifleBullet10;

            var rifleBullet1Y = 5;

            int RifleBullet1YY = rifleBullet1Y;

            Rect RifleBullet11 = RifleBullet[1].pixelInset;
            RifleBullet11.y = RifleBullet1YY;
            RifleBullet[1].pixelInset = RifleBullet11;

            var rifleBullet2X = 410;
            int RifleBullet2XX = rifleBullet2X;

            Rect RifleBullet20 = RifleBullet[2].pixelInset;
            RifleBullet20.x = RifleBullet2XX;
            RifleBullet[2].pixelInset = RifleBullet20;

            var rifleBullet2Y = 8;

            int RifleBullet2YY = rifleBullet2Y;

            Rect RifleBullet21 = RifleBullet[2].pixelInset;
            RifleBullet21.y = RifleBullet2YY;
            RifleBullet[2].pixelInset = RifleBullet21;

            var rifleBullet3X = 435;
            int RifleBullet3XX = rifleBullet3X;

            Rect RifleBullet30 = RifleBullet[3].pixelInset;
            RifleBullet30.x = RifleBullet3XX;
            RifleBullet[3].pixelInset = RifleBullet30;

            var rifleBullet3Y = 5;

            int RifleBullet3YY = rifleBullet3Y;

            Rect RifleBullet31 = RifleBullet[3].pixelInset;
            RifleBullet31.y = RifleBullet3YY;
            RifleBullet[3].pixelInset = RifleBullet31;

            // The scope texture is swapped in first, and then the image is sized to 480 by 320,
            // the full layout this block targets. Its x and y are not set here, so the existing
            // inset origin decides where it starts.
            ZoomScopeImage.texture = ZoomScopeTexture;
            var zoomScopeWidth = 480;

            int ZoomScopeImageWW = zoomScopeWidth;

            Rect ZoomScopeImageTexture = ZoomScopeImage.pixelInset;
            ZoomScopeImageTexture.width = ZoomScopeImageWW;
            ZoomScopeImage.pixelInset = ZoomScopeImageTexture;

            var zoomScopeHeight = 320;

            int ZoomScopeImageHH = zoomScopeHeight;

            Rect ZoomScopeImageTexture33 = ZoomScopeImage.pixelInset;
            ZoomScopeImageTexture33.height = ZoomScopeImageHH;
            ZoomScopeImage.pixelInset = ZoomScopeImageTexture33;

            // The zoom ring image is an 80-by-80 square at x 390, y 100, so it covers 390 to 470
            // across and 100 to 180 up.
            var zoomInOutX = 390;
            int ZoomInOut128ImageXX = zoomInOutX;

            Rect ZoomInOut128ImageTexture = ZoomInOut128Image.pixelInset;
            ZoomInOut128ImageTexture.x = ZoomInOut128ImageXX;
            ZoomInOut128Image.pixelInset = ZoomInOut128ImageTexture;

            var zoomInOutY = 100;

            int ZoomInOut128ImageYY = zoomInOutY;

            Rect ZoomInOut128ImageTexture22 = ZoomInOut128Image.pixelInset;
            ZoomInOut128ImageTexture22.y = ZoomInOut128ImageYY;
            ZoomInOut128Image.pixelInset = ZoomInOut128ImageTexture22;

            var zoomInOutWidth = 80;
            int ZoomInOut128ImageWW = zoomInOutWidth;

            Rect ZoomInOut128ImageTexture33 = ZoomInOut128Image.pixelInset;
            ZoomInOut128ImageTexture33.width = ZoomInOut128ImageWW;
            ZoomInOut128Image.pixelInset = ZoomInOut128ImageTexture33;

            var zoomInOutHeight = 80;

            int ZoomInOut128ImageHH = zoomInOutHeight;

            Rect ZoomInOut128ImageTexture44 = ZoomInOut128Image.pixelInset;
            ZoomInOut128ImageTexture44.height = ZoomInOut128ImageHH;
            ZoomInOut128Image.pixelInset = ZoomInOut128ImageTexture44;

            // The zoom-out button spans x 380 to 430 and the zoom-in button starts at x 430 and
            // ends at 480, so the two sit side by side with no gap. Both are 50 wide and 90 tall
            // at y 90.
            var zoomOutX = 380;
            int ZoomOutButtonImageXX = zoomOutX;

            Rect ZoomOutButtonImageTexture = ZoomOutButtonImage.pixelInset;
            ZoomOutButtonImageTexture.x = ZoomOutButtonImageXX;
            ZoomOutButtonImage.pixelInset = ZoomOutButtonImageTexture;

            var zoomOutY = 90;
            int ZoomOutButtonImageYY = zoomOutY;

            Rect ZoomOutButtonImageTexture22 = ZoomOutButtonImage.pixelInset;
            ZoomOutButtonImageTexture22.y = ZoomOutButtonImageYY;
            ZoomOutButtonImage.pixelInset = ZoomOutButtonImageTexture22;

            var zoomOutWidth = 50;
            int ZoomOutButtonImageWW = zoomOutWidth;

            Rect ZoomOutButtonImageTexture33 = ZoomOutButtonImage.pixelInset;
            ZoomOutButtonImageTexture33.width = ZoomOutButtonImageWW;
            ZoomOutButtonImage.pixelInset = ZoomOutButtonImageTexture33;

            var zoomOutHeight = 90;

            int ZoomOutButtonImageHH = zoomOutHeight;

            Rect ZoomOutButtonImageTexture44 = ZoomOutButtonImage.pixelInset;
            ZoomOutButtonImageTexture44.height = ZoomOutButtonImageHH;
            ZoomOutButtonImage.pixelInset = ZoomOutButtonImageTexture44;

            // The zoom-in button uses the same y of 90 and the same 50-by-90 size as zoom-out,
            // differing only by its x of 430.
            var zoomInX = 430;
            int ZoomInButtonImageXX = zoomInX;

            Rect ZoomInButtonImageTexture = ZoomInButtonImage.pixelInset;
            ZoomInButtonImageTexture.x = ZoomInButtonImageXX;
            ZoomInButtonImage.pixelInset = ZoomInButtonImageTexture;

            var zoomInY = 90;
            int ZoomInButtonImageYY = zoomInY;

            Rect ZoomInButtonImageTexture22 = ZoomInButtonImage.pixelInset;
            ZoomInButtonImageTexture22.y = ZoomInButtonImageYY;
            ZoomInButtonImage.pixelInset = ZoomInButtonImageTexture22;

            var zoomInWidth = 50;
            int ZoomInButtonImageWW = zoomInWidth;

            Rect ZoomInButtonImageTexture33 = ZoomInButtonImage.pixelInset;
            ZoomInButtonImageTexture33.width = ZoomInButtonImageWW;
            ZoomInButtonImage.pixelInset = ZoomInButtonImageTexture33;

            var zoomInHeight = 90;

            int ZoomInButtonImageHH = zoomInHeight;

            Rect ZoomInButtonImageTexture44 = ZoomInButtonImage.pixelInset;
            ZoomInButtonImageTexture44.height = ZoomInButtonImageHH;
            ZoomInButtonImage.pixelInset = ZoomInButtonImageTexture44;

            // The zoom icon is another 80-by-80 square at x 388, y 178. It starts 2 pixels below
            // the top edge of the ring, which runs from y 100 to 180.
            var zoomIconX = 388;
            int TianchiX = zoomIconX;

            Rect ZoomIcon128ImageTexture = ZoomIcon128Image.pixelInset;
            ZoomIcon128ImageTexture.x = TianchiX;
            ZoomIcon128Image.pixelInset = ZoomIcon128ImageTexture;

            var zoomIconY = 178;
            int TianchiY = zoomIconY;

            Rect ZoomIcon128ImageTexture22 = ZoomIcon128Image.pixelInset;
            ZoomIcon128ImageTexture22.y = TianchiY;
            ZoomIcon128Image.pixelInset = ZoomIcon128ImageTexture22;

            var zoomIconWidth = 80;
            int TianchiWW = zoomIconWidth;

            Rect ZoomIcon128ImageTexture33 = ZoomIcon128Image.pixelInset;
            ZoomIcon128ImageTexture33.width = TianchiWW;
            ZoomIcon128Image.pixelInset = ZoomIcon128ImageTexture33;

            var zoomIconHeight = 80;

            int TianchiHH = zoomIconHeight;

            Rect ZoomIcon128ImageTexture44 = ZoomIcon128Image.pixelInset;
            ZoomIcon128ImageTexture44.height = TianchiHH;
            ZoomIcon128Image.pixelInset = ZoomIcon128ImageTexture44;

            // The XP bar frame goes to 340, 285 and its gauge to 366, 291. The gauge therefore
            // sits 26 pixels right of and 6 pixels above the frame's origin.
            var xpBarX = 340;
            int Players2HealthGaugeX = xpBarX;

            Rect XPBarImageTexture = XPBarImage.pixelInset;
            XPBarImageTexture.x = Players2HealthGaugeX;
            XPBarImage.pixelInset = XPBarImageTexture;

            var xpBarY = 285;
            int Players2HealthGaugeY = xpBarY;

            Rect XPBarImageTexture22 = XPBarImage.pixelInset;
            XPBarImageTexture22.y = Players2HealthGaugeY;
            XPBarImage.pixelInset = XPBarImageTexture22;

            // The gauge origin is set independently of the frame. If the frame moves, these two
            // numbers must move by the same amount to keep the 26, 6 offset.
            var xpGaugeX = 366;
            int Player2HealthNowXX = xpGaugeX;

            Rect XPGaugeImageTexture = XPGaugeImage.pixelInset;
            XPGaugeImageTexture.x = Player2HealthNowXX;
            XPGaugeImage.pixelInset = XPGaugeImageTexture;

            var xpGaugeY = 291;
            int Player2HealthNowYY = xpGaugeY;

            Rect XPGaugeImageTexture22 = XPGaugeImage.pixelInset;
            XPGaugeImageTexture22.y = Player2HealthNowYY;
            XPGaugeImage.pixelInset = XPGaugeImageTexture22;

            // The health bar and gauge repeat the XP layout 30 pixels lower: frame at 340, 255 and
            // gauge at 366, 261, with the same 26, 6 offset inside the frame.
            var healthBarX = 340;
            int Players1HealthGaugeX = healthBarX;

            Rect HealthBarImageTexture = HealthBarImage.pixelInset;
            HealthBarImageTexture.x = Players1HealthGaugeX;
            HealthBarImage.pixelInset = HealthBarImageTexture;

            var healthBarY = 255;
            int Players1HealthGaugeY = healthBarY;

            Rect HealthBarImageTexture22 = HealthBarImage.pixelInset;
            HealthBarImageTexture22.y = Players1HealthGaugeY;
            HealthBarImage.pixelInset = HealthBarImageTexture22;

            var healthGaugeX = 366;
            int Player1HealthNowXX = healthGaugeX;

            Rect HealthGaugeImageTexture = HealthGaugeImage.pixelInset;
            HealthGaugeImageTexture.x = Player1HealthNowXX;
            HealthGaugeImage.pixelInset = HealthGaugeImageTexture;

            var healthGaugeY = 261;
            int Player1HealthNowYY = healthGaugeY;

            Rect HealthGaugeImageTexture22 = HealthGaugeImage.pixelInset;
            HealthGaugeImageTexture22.y = Player1HealthNowYY;
            HealthGaugeImage.pixelInset = HealthGaugeImageTexture22;

            // The XP text is positioned with pixelOffset at 415, 302, 17 pixels above the XP bar
            // frame's y of 285.
            var xpTextX = 415;
            int PlayersXXXX = xpTextX;

            Vector2 XPTextImageTexture = XPTextImage.pixelOffset;
            XPTextImageTexture.x = PlayersXXXX;
            XPTextImage.pixelOffset = XPTextImageTexture;

            var xpTextY = 302;
            int PlayersYYYY = xpTextY;

            Vector2 XPTextImageTexture22 = XPTextImage.pixelOffset;
            XPTextImageTexture22.y = PlayersYYYY;
            XPTextImage.pixelOffset = XPTextImageTexture22;

            // The two zoom markers share one y of 154 and one size of 48 by 13. The left one runs
            // from x 100 to 148 and the right one from 330 to 378.
            var markerLeftX = 100;
            int DetectionAreaXCenter = markerLeftX;

            Rect ZoomMarkerLeftImageTexture = ZoomMarkerLeftImage.pixelInset;
            ZoomMarkerLeftImageTexture.x = DetectionAreaXCenter;
            ZoomMarkerLeftImage.pixelInset = ZoomMarkerLeftImageTexture;

            var markerLeftY = 154;
            int DetectionAreaYCenter = markerLeftY;

            Rect ZoomMarkerLeftImageTexture22 = ZoomMarkerLeftImage.pixelInset;
            ZoomMarkerLeftImageTexture22.y = DetectionAreaYCenter;
            ZoomMarkerLeftImage.pixelInset = ZoomMarkerLeftImageTexture22;

            var markerLeftWidth = 48;
            int DetectionAreaDX = markerLeftWidth;

            Rect ZoomMarkerLeftImageTexture33 = ZoomMarkerLeftImage.pixelInset;
            ZoomMarkerLeftImageTexture33.width = DetectionAreaDX;
            ZoomMarkerLeftImage.pixelInset = ZoomMarkerLeftImageTexture33;

            var markerLeftHeight = 13;

            int DetectionAreaDY = markerLeftHeight;

            Rect ZoomMarkerLeftImageTexture44 = ZoomMarkerLeftImage.pixelInset;
            ZoomMarkerLeftImageTexture44.height = DetectionAreaDY;
            ZoomMarkerLeftImage.pixelInset = ZoomMarkerLeftImageTexture44;

            // The right marker mirrors the left one in size and height and differs only in its x
            // of 330.
            var markerRightX = 330;
            int BlueSegmentCX = markerRightX;

            Rect ZoomMarkerRightImageTexture = ZoomMarkerRightImage.pixelInset;
            ZoomMarkerRightImageTexture.x = BlueSegmentCX;
            ZoomMarkerRightImage.pixelInset = ZoomMarkerRightImageTexture;

            var markerRightY = 154;
            int BlueSegmentCY = markerRightY;

            Rect ZoomMarkerRightImageTexture22 = ZoomMarkerRightImage.pixelInset;
            ZoomMarkerRightImageTexture22.y = BlueSegmentCY;
            ZoomMarkerRightImage.pixelInset = ZoomMarkerRightImageTexture22;

            var markerRightWidth = 48;
            int BlueSegmentCX1P = markerRightWidth;

            Rect ZoomMarkerRightImageTexture33 = ZoomMarkerRightImage.pixelInset;
            ZoomMarkerRightImageTexture33.width = BlueSegmentCX1P;
            ZoomMarkerRightImage.pixelInset = ZoomMarkerRightImageTexture33;

            var markerRightHeight = 13;

            int BlueSegmentCY1P = markerRightHeight;

            Rect ZoomMarkerRightImageTexture44 = ZoomMarkerRightImage.pixelInset;
            ZoomMarkerRightImageTexture44.height = BlueSegmentCY1P;
            ZoomMarkerRightImage.pixelInset = ZoomMarkerRightImageTexture44;

            // The radar object is scaled uniformly to 1.4 on all three axes. Each axis is written
            // back separately, so each step reads the scale left by the one before it.
            var radarScaleX = 1.4f;

            float RadarObjX = radarScaleX;

            Vector3 RadarObjLocalScale = RadarObj.transform.localScale;
            RadarObjLocalScale.x = RadarObjX;
            RadarObj.transform.localScale = RadarObjLocalScale;

            var radarScaleY = 1.4f;

            float RadarObjY = radarScaleY;

            Vector3 RadarObj22LocalScale = RadarObj.transform.localScale;
            RadarObj22LocalScale.y = RadarObjY;
            RadarObj.transform.localScale = RadarObj22LocalScale;

            var radarScaleZ = 1.4f;

            float RadarObjZ = radarScaleZ;

            Vector3 RadarObj222LocalScale = RadarObj.transform.localScale;
            RadarObj222LocalScale.z = RadarObjZ;
            RadarObj.transform.localScale = RadarObj222LocalScale;

            // For an orthographic camera, orthographicSize is half the view's vertical extent in
            // world units, so 170 shows 340 units top to bottom. The rect is in normalized
            // viewport units: it starts at the left edge, 64 percent of the way up, and is a
            // quarter of the screen wide.
            RadarCamera.orthographicSize = 170;
            RadarCamera.rect = new Rect(0, 0.64f, 0.25f, 1f);

            // Only the x and z of the radar point's scale become 6.1. Its y scale is left at
            // whatever it was, so the point grows only in the x-z plane.
            var radarPointScaleX = 6.1f;

            float RadarPointObjX = radarPointScaleX;

            Vector3 RadarPointObjLocalScale = RadarPointObj.transform.localScale;
            RadarPointObjLocalScale.x = RadarPointObjX;
            RadarPointObj.transform.localScale = RadarPointObjLocalScale;

            var radarPointScaleZ = 6.1f;

            float RadarPointObjZ = radarPointScaleZ;

            Vector3 RadarPointObj22LocalScale = RadarPointObj.transform.localScale;
            RadarPointObj22LocalScale.z = RadarPointObjZ;
            RadarPointObj.transform.localScale = RadarPointObj22LocalScale;

            // The occluder's x and y scales become 200 and its z is untouched. The int values are
            // widened to float when stored in the Vector3.
            var occluderScaleX = 200;
            int RadarOccluderObjX = occluderScaleX;

            Vector3 RadarOccluderObjLocalScale = RadarOccluderObj.transform.localScale;
            RadarOccluderObjLocalScale.x = RadarOccluderObjX;
            RadarOccluderObj.transform.localScale = RadarOccluderObjLocalScale;

            var occluderScaleY = 200;
            int RadarOccluderObjY = occluderScaleY;

            Vector3 RadarOccluderObj22LocalScale = RadarOccluderObj.transform.localScale;
            RadarOccluderObj22LocalScale.y = RadarOccluderObjY;
            RadarOccluderObj.transform.localScale = RadarOccluderObj22LocalScale;

            // The music image, music-off image and music button all get the same origin of 208,
            // 30, so they overlap at one spot. Their sizes are not changed here.
            var musicImageX = 208;
            int MyMusicMapX = musicImageX;

            Rect MusicImageTexture = MusicImage.pixelInset;
            MusicImageTexture.x = MyMusicMapX;
            MusicImage.pixelInset = MusicImageTexture;

            var musicImageY = 30;
            int MyMusicMapY = musicImageY;

            Rect MusicImageTexture22 = MusicImage.pixelInset;
            MusicImageTexture22.y = MyMusicMapY;
            MusicImage.pixelInset = MusicImageTexture22;

            // The music-off image is placed exactly over the music image at 208, 30.
            var musicOffX = 208;
            int WallMapX = musicOffX;

            Rect MusicOffImageTexture = MusicOffImage.pixelInset;
            MusicOffImageTexture.x = WallMapX;
            MusicOffImage.pixelInset = MusicOffImageTexture;

            var musicOffY = 30;
            int WallMapY = musicOffY;

            Rect MusicOffImageTexture22 = MusicOffImage.pixelInset;
            MusicOffImageTexture22.y = WallMapY;
            MusicOffImage.pixelInset = MusicOffImageTexture22;

            // The music button also takes the shared 208, 30 origin.
            var musicButtonX = 208;
            int TankMapX = musicButtonX;

            Rect MusicButtonImageTexture = MusicButtonImage.pixelInset;
            MusicButtonImageTexture.x = TankMapX;
            MusicButtonImage.pixelInset = MusicButtonImageTexture;

            var musicButtonY = 30;
            int TankMapY = musicButtonY;

            Rect MusicButtonImageTexture22 = MusicButtonImage.pixelInset;
            MusicButtonImageTexture22.y = TankMapY;
            MusicButtonImage.pixelInset = MusicButtonImageTexture22;

            // These replace the scroll values from the 1024 block when both conditions match. On a
            // 480-only screen they are the only values this method sets.
            ScrollMinTouch = 100;
            ScrollMaxTouch = 380;
            ScrollYTouch = 100;

            // The FPS readout moves to a vertical offset of 300, which is 20 below the 320 height
            // used for the zoom scope. If the 1024 block also ran, this replaces its 750.
            var fpsImageY = 300;
            int FPSImageTextureX = fpsImageY;

            Vector2 FPSImageTexture = FPSImage.pixelOffset;
            FPSImageTexture.y = FPSImageTextureX;
            FPSImage.pixelOffset = FPSImageTexture;

            // The gun sight is a 32-by-32 square at 224, 144. Its centre is 224 + 16 = 240 across
            // and 144 + 16 = 160 up, which is the middle of a 480-by-320 area.
            var gunSightX = 224;
            int GunSightImageX = gunSightX;

            Rect GunSightImageTexture = GunSightImage.pixelInset;
            GunSightImageTexture.x = GunSightImageX;
            GunSightImage.pixelInset = GunSightImageTexture;

            var gunSightY = 144;
            int GunSightImageY = gunSightY;

            Rect GunSightImageTexture22 = GunSightImage.pixelInset;
            GunSightImageTexture22.y = GunSightImageY;
            GunSightImage.pixelInset = GunSightImageTexture22;

            var gunSightWidth = 32;
            int GunSightImageWW = gunSightWidth;

            Rect GunSightImageTexture33 = GunSightImage.pixelInset;
            GunSightImageTexture33.width = GunSightImageWW;
            GunSightImage.pixelInset = GunSightImageTexture33;

            var gunSightHeight = 32;

            int GunSightImageYY = gunSightHeight;

            Rect GunSightImageTexture44 = GunSightImage.pixelInset;
            GunSightImageTexture44.height = GunSightImageYY;
            GunSightImage.pixelInset = GunSightImageTexture44;

            // The scroll map is a 212-by-212 square with its origin at 140, 56, so it covers x 140
            // to 352 and y 56 to 268.
            var scrollMapX = 140;
            int ScrollMapImageX = scrollMapX;

            Rect ScrollMapImageTexture = ScrollMapImage.pixelInset;
            ScrollMapImageTexture.x = ScrollMapImageX;
            ScrollMapImage.pixelInset = ScrollMapImageTexture;

            var scrollMapY = 56;
            int ScrollMapImageY = scrollMapY;

            Rect ScrollMapImageTexture22 = ScrollMapImage.pixelInset;
            ScrollMapImageTexture22.y = ScrollMapImageY;
            ScrollMapImage.pixelInset = ScrollMapImageTexture22;

            var scrollMapWidth = 212;
            int ScrollMapImageWW = scrollMapWidth;

            Rect ScrollMapImageTexture33 = ScrollMapImage.pixelInset;
            ScrollMapImageTexture33.width = ScrollMapImageWW;
            ScrollMapImage.pixelInset = ScrollMapImageTexture33;

            var scrollMapHeight = 212;

            int ScrollMapImageYY = scrollMapHeight;

            Rect ScrollMapImageTexture44 = ScrollMapImage.pixelInset;
            ScrollMapImageTexture44.height = ScrollMapImageYY;
            ScrollMapImage.pixelInset = ScrollMapImageTexture44;

            // The compass is a 64-by-64 square at 110, 200, covering x 110 to 174 and y 200 to
            // 264. It overlaps the left edge of the map's upper part.
            var compassX = 110;
            int ScrollMapCompassImageX = compassX;

            Rect ScrollMapCompassImageTexture = ScrollMapCompassImage.pixelInset;
            ScrollMapCompassImageTexture.x = ScrollMapCompassImageX;
            ScrollMapCompassImage.pixelInset = ScrollMapCompassImageTexture;

            var compassY = 200;
            int ScrollMapCompassImageY = compassY;

            Rect ScrollMapCompassImageTexture22 = ScrollMapCompassImage.pixelInset;
            ScrollMapCompassImageTexture22.y = ScrollMapCompassImageY;
            ScrollMapCompassImage.pixelInset = ScrollMapCompassImageTexture22;

            var compassWidth = 64;
            int ScrollMapCompassImageWW = compassWidth;

            Rect ScrollMapCompassImageTexture33 = ScrollMapCompassImage.pixelInset;
            ScrollMapCompassImageTexture33.width = ScrollMapCompassImageWW;
            ScrollMapCompassImage.pixelInset = ScrollMapCompassImageTexture33;

            var compassHeight = 64;

            int ScrollMapCompassImageYY = compassHeight;

            Rect ScrollMapCompassImageTexture44 = ScrollMapCompassImage.pixelInset;
            ScrollMapCompassImageTexture44.height = ScrollMapCompassImageYY;
            ScrollMapCompassImage.pixelInset = ScrollMapCompassImageTexture44;

            // Each animal icon on the map is resized to 32 by 32, but no x or y is set. Their
            // positions are left to whatever already sets them, and only their size depends on
            // this block.
            var dilophosaurusWidth = 32;
            int MapDilophosaurusImageWW = dilophosaurusWidth;

            Rect MapDilophosaurusImageTexture33 = MapDilophosaurusImage.pixelInset;
            MapDilophosaurusImageTexture33.width = MapDilophosaurusImageWW;
            MapDilophosaurusImage.pixelInset = MapDilophosaurusImageTexture33;

            var dilophosaurusHeight = 32;

            int MapDilophosaurusImageYY = dilophosaurusHeight;

            Rect MapDilophosaurusImageTexture44 = MapDilophosaurusImage.pixelInset;
            MapDilophosaurusImageTexture44.height = MapDilophosaurusImageYY;
            MapDilophosaurusImage.pixelInset = MapDilophosaurusImageTexture44;

            // The same 32-by-32 size is repeated for each animal icon below. Every icon is written
            // back separately, so changing one number affects only that icon.
            var pterdactylWidth = 32;
            int MapPterdactylImageWW = pterdactylWidth;

            Rect MapPterdactylImageTexture33 = MapPterdactylImage.pixelInset;
            MapPterdactylImageTexture33.width = MapPterdactylImageWW;
            MapPterdactylImage.pixelInset = MapPterdactylImageTexture33;

            var pterdactylHeight = 32;

            int MapPterdactylImageYY = pterdactylHeight;

            Rect MapPterdactylImageTexture44 = MapPterdactylImage.pixelInset;
            MapPterdactylImageTexture44.height = MapPterdactylImageYY;
            MapPterdactylImage.pixelInset = MapPterdactylImageTexture44;

            var triceratopsWidth = 32;
            int MapTriceratopsImageWW = triceratopsWidth;

            Rect MapTriceratopsImageTexture33 = MapTriceratopsImage.pixelInset;
            MapTriceratopsImageTexture33.width = MapTriceratopsImageWW;
            MapTriceratopsImage.pixelInset = MapTriceratopsImageTexture33;

            var triceratopsHeight = 32;

            int MapTriceratopsImageYY = triceratopsHeight;

            Rect MapTriceratopsImageTexture44 = MapTriceratopsImage.pixelInset;
            MapTriceratopsImageTexture44.height = MapTriceratopsImageYY;
            MapTriceratopsImage.pixelInset = MapTriceratopsImageTexture44;

            var parasaurolophusWidth = 32;
            int MapParasaurolohusImageWW = parasaurolophusWidth;

            Rect MapParasaurolohusImageTexture33 = MapParasaurolohusImage.pixelInset;
            MapParasaurolohusImageTexture33.width = MapParasaurolohusImageWW;
            MapParasaurolohusImage.pixelInset = MapParasaurolohusImageTexture33;

            var parasaurolophusHeight = 32;

            int MapParasaurolohusImageYY = parasaurolophusHeight;

            Rect MapParasaurolohusImageTexture44 = MapParasaurolohusImage.pixelInset;
            MapParasaurolohusImageTexture44.height = MapParasaurolohusImageYY;
            MapParasaurolohusImage.pixelInset = MapParasaurolohusImageTexture44;

            var tRexWidth = 32;
            int MapTRexImageWW = tRexWidth;

            Rect MapTRexImageTexture33 = MapTRexImage.pixelInset;
            MapTRexImageTexture33.width = MapTRexImageWW;
            MapTRexImage.pixelInset = MapTRexImageTexture33;

            var tRexHeight = 32;

            int MapTRexImageYY = tRexHeight;

            Rect MapTRexImageTexture44 = MapTRexImage.pixelInset;
            MapTRexImageTexture44.height = MapTRexImageYY;
            MapTRexImage.pixelInset = MapTRexImageTexture44;

            var raptorWidth = 32;
            int MapRaptorImageWW = raptorWidth;

            Rect MapRaptorImageTexture33 = MapRaptorImage.pixelInset;
            MapRaptorImageTexture33.width = MapRaptorImageWW;
            MapRaptorImage.pixelInset = MapRaptorImageTexture33;

            var raptorHeight = 32;

            int MapRaptorImageYY = raptorHeight;

            Rect MapRaptorImageTexture44 = MapRaptorImage.pixelInset;
            MapRaptorImageTexture44.height = MapRaptorImageYY;
            MapRaptorImage.pixelInset = MapRaptorImageTexture44;

            var mammothWidth = 32;
            int MapMammothImageWW = mammothWidth;

            Rect MapMammothImageTexture33 = MapMammothImage.pixelInset;
            MapMammothImageTexture33.width = MapMammothImageWW;
            MapMammothImage.pixelInset = MapMammothImageTexture33;

            var mammothHeight = 32;

            int MapMammothImageYY = mammothHeight;

            Rect MapMammothImageTexture44 = MapMammothImage.pixelInset;
            MapMammothImageTexture44.height = MapMammothImageYY;
            MapMammothImage.pixelInset = MapMammothImageTexture44;

            var megalocerosWidth = 32;
            int MapMegalocerosImageWW = megalocerosWidth;

            Rect MapMegalocerosImageTexture33 = MapMegalocerosImage.pixelInset;
            MapMegalocerosImageTexture33.width = MapMegalocerosImageWW;
            MapMegalocerosImage.pixelInset = MapMegalocerosImageTexture33;

            var megalocerosHeight = 32;

            int MapMegalocerosImageYY = megalocerosHeight;

            Rect MapMegalocerosImageTexture44 = MapMegalocerosImage.pixelInset;
            MapMegalocerosImageTexture44.height = MapMegalocerosImageYY;
            MapMegalocerosImage.pixelInset = MapMegalocerosImageTexture44;

            var sabertoothWidth = 32;
            int MapSabertoothImageWW = sabertoothWidth;

            Rect MapSabertoothImageTexture33 = MapSabertoothImage.pixelInset;
            MapSabertoothImageTexture33.width = MapSabertoothImageWW;
            MapSabertoothImage.pixelInset = MapSabertoothImageTexture33;

            var sabertoothHeight = 32;

            int MapSabertoothImageYY = sabertoothHeight;

            Rect MapSabertoothImageTexture44 = MapSabertoothImage.pixelInset;
            MapSabertoothImageTexture44.height = MapSabertoothImageYY;
            MapSabertoothImage.pixelInset = MapSabertoothImageTexture44;

            var woolyRhinoWidth = 32;
            int MapWoolyRhinoImageWW = woolyRhinoWidth;

            Rect MapWoolyRhinoImageTexture33 = MapWoolyRhinoImage.pixelInset;
            MapWoolyRhinoImageTexture33.width = MapWoolyRhinoImageWW;
            MapWoolyRhinoImage.pixelInset = MapWoolyRhinoImageTexture33;

            var woolyRhinoHeight = 32;

            int MapWoolyRhinoImageYY = woolyRhinoHeight;

            Rect MapWoolyRhinoImageTexture44 = MapWoolyRhinoImage.pixelInset;
            MapWoolyRhinoImageTexture44.height = MapWoolyRhinoImageYY;
            MapWoolyRhinoImage.pixelInset = MapWoolyRhinoImageTexture44;

            var elephantWidth = 32;
            int MapElephantImageWW = elephantWidth;

            Rect MapElephantImageTexture33 = MapElephantImage.pixelInset;
            MapElephantImageTexture33.width = MapElephantImageWW;
            MapElephantImage.pixelInset = MapElephantImageTexture33;

            var elephantHeight = 32;

            int MapElephantImageYY = elephantHeight;

            Rect MapElephantImageTexture44 = MapElephantImage.pixelInset;
            MapElephantImageTexture44.height = MapElephantImageYY;
            MapElephantImage.pixelInset = MapElephantImageTexture44;

            var lionWidth = 32;
            int MapLionImageWW = lionWidth;

            Rect MapLionImageTexture33 = MapLionImage.pixelInset;
            MapLionImageTexture33.width = MapLionImageWW;
            MapLionImage.pixelInset = MapLionImageTexture33;

            var lionHeight = 32;

            int MapLionImageYY = lionHeight;

            Rect MapLionImageTexture44 = MapLionImage.pixelInset;
            MapLionImageTexture44.height = MapLionImageYY;
            MapLionImage.pixelInset = MapLionImageTexture44;

            var giraffeWidth = 32;
            int MapGiraffeImageWW = giraffeWidth;

            Rect MapGiraffeImageTexture33 = MapGiraffeImage.pixelInset;
            MapGiraffeImageTexture33.width = MapGiraffeImageWW;
            MapGiraffeImage.pixelInset = MapGiraffeImageTexture33;

            var giraffeHeight = 32;

            int MapGiraffeImageYY = giraffeHeight;

            Rect MapGiraffeImageTexture44 = MapGiraffeImage.pixelInset;
            MapGiraffeImageTexture44.height = MapGiraffeImageYY;
            MapGiraffeImage.pixelInset = MapGiraffeImageTexture44;

            var zebraWidth = 32;
            int MapZebraImageWW = zebraWidth;

            Rect MapZebraImageTexture33 = MapZebraImage.pixelInset;
            MapZebraImageTexture33.width = MapZebraImageWW;
            MapZebraImage.pixelInset = MapZebraImageTexture33;

            var zebraHeight = 32;

            int MapZebraImageYY = zebraHeight;

            Rect MapZebraImageTexture44 = MapZebraImage.pixelInset;
            MapZebraImageTexture44.height = MapZebraImageYY;
            MapZebraImage.pixelInset = MapZebraImageTexture44;

            var reedBuckWidth = 32;
            int MapReedBuckImageWW = reedBuckWidth;

            Rect MapReedBuckImageTexture33 = MapReedBuckImage.pixelInset;
            MapReedBuckImageTexture33.width = MapReedBuckImageWW;
            MapReedBuckImage.pixelInset = MapReedBuckImageTexture33;

            var reedBuckHeight = 32;

            int MapReedBuckImageYY = reedBuckHeight;

            Rect MapReedBuckImageTexture44 = MapReedBuckImage.pixelInset;
            MapReedBuckImageTexture44.height = MapReedBuckImageYY;
            MapReedBuckImage.pixelInset = MapReedBuckImageTexture44;

            var wildeBeastWidth = 32;
            int MapWildeBeastImageWW = wildeBeastWidth;

            Rect MapWildeBeastImageTexture33 = MapWildeBeastImage.pixelInset;
            MapWildeBeastImageTexture33.width = MapWildeBeastImageWW;
            MapWildeBeastImage.pixelInset = MapWildeBeastImageTexture33;

            var wildeBeastHeight = 32;

            int MapWildeBeastImageYY = wildeBeastHeight;

            Rect MapWildeBeastImageTexture44 = MapWildeBeastImage.pixelInset;
            MapWildeBeastImageTexture44.height = MapWildeBeastImageYY;
            MapWildeBeastImage.pixelInset = MapWildeBeastImageTexture44;

            var rhinoWidth = 32;
            int MapRhinoImageWW = rhinoWidth;

            Rect MapRhinoImageTexture33 = MapRhinoImage.pixelInset;
            MapRhinoImageTexture33.width = MapRhinoImageWW;
            MapRhinoImage.pixelInset = MapRhinoImageTexture33;

            var rhinoHeight = 32;

            int MapRhinoImageYY = rhinoHeight;

            Rect MapRhinoImageTexture44 = MapRhinoImage.pixelInset;
            MapRhinoImageTexture44.height = MapRhinoImageYY;
            MapRhinoImage.pixelInset = MapRhinoImageTexture44;

            // The assassin, bike, horse and jeep icons are 16 by 16, half the size of the animal
            // icons, so they read as smaller markers on the same map.
            var assassinWidth = 16;
            int MapAssassinImageWW = assassinWidth;

            Rect MapAssassinImageTexture33 = MapAssassinImage.pixelInset;
            MapAssassinImageTexture33.width = MapAssassinImageWW;
            MapAssassinImage.pixelInset = MapAssassinImageTexture33;

            var assassinHeight = 16;

            int MapAssassinImageYY = assassinHeight;

            Rect MapAssassinImageTexture44 = MapAssassinImage.pixelInset;
            MapAssassinImageTexture44.height = MapAssassinImageYY;
            MapAssassinImage.pixelInset = MapAssassinImageTexture44;

            var bikeWidth = 16;
            int MapBikeImageWW = bikeWidth;

            Rect MapBikeImageTexture33 = MapBikeImage.pixelInset;
            MapBikeImageTexture33.width = MapBikeImageWW;
            MapBikeImage.pixelInset = MapBikeImageTexture33;

            var bikeHeight = 16;

            int MapBikeImageYY = bikeHeight;

            Rect MapBikeImageTexture44 = MapBikeImage.pixelInset;
            MapBikeImageTexture44.height = MapBikeImageYY;
            MapBikeImage.pixelInset = MapBikeImageTexture44;

            var horseWidth = 16;
            int MapHorseImageWW = horseWidth;

            Rect MapHorseImageTexture33 = MapHorseImage.pixelInset;
            MapHorseImageTexture33.width = MapHorseImageWW;
            MapHorseImage.pixelInset = MapHorseImageTexture33;

            var horseHeight = 16;

            int MapHorseImageYY = horseHeight;

            Rect MapHorseImageTexture44 = MapHorseImage.pixelInset;
            MapHorseImageTexture44.height = MapHorseImageYY;
            MapHorseImage.pixelInset = MapHorseImageTexture44;

            var jeepWidth = 16;
            int MapJeepImageWW = jeepWidth;

            Rect MapJeepImageTexture33 = MapJeepImage.pixelInset;
            MapJeepImageTexture33.width = MapJeepImageWW;
            MapJeepImage.pixelInset = MapJeepImageTexture33;

            var jeepHeight = 16;

            int MapJeepImageYY = jeepHeight;

            Rect MapJeepImageTexture44 = MapJeepImage.pixelInset;
            MapJeepImageTexture44.height = MapJeepImageYY;
            MapJeepImage.pixelInset = MapJeepImageTexture44;
        }

        // From here on every screen is handled, whichever device block ran. The blood splash width
        // is multiplied by TScreenX and stored before anything else reads it. For example, a width
        // of 256 with TScreenX 2 becomes 512.
        Rect BloodSplashImageTexture = BloodSplashImage.pixelInset;
        float x11 = BloodSplashImageTexture.width * TScreenX;
        Rect BloodSplashImageTexture22 = BloodSplashImage.pixelInset;
        BloodSplashImageTexture22.width = x11;

        BloodSplashImage.pixelInset = BloodSplashImageTexture22;

        // The height is read after the width was stored, then multiplied by TScreenY. For example,
        // 128 with TScreenY 1.5 becomes 192.
        Rect BloodSplashImageTexture2 = BloodSplashImage.pixelInset;
        float y11 = BloodSplashImageTexture2.height * TScreenY;
        Rect BloodSplashImage22 = BloodSplashImage.pixelInset;
        BloodSplashImage22.height = y11;

        BloodSplashImage.pixelInset = BloodSplashImage22;

        // x12 is half of OurScreenWidth. x21 holds the same divisor as a float, for the half-width
        // division below.
        var splashDivisor = 2;
        float x21 = splashDivisor;
        float x12 = OurScreenWidth / splashDivisor;

        // This copy is only scratch space. Its x is set to half the already scaled width, and that
        // value is read into x31. The copy is never assigned back, so the image is not changed at
        // this step. Because the width was written back earlier, the half-width reflects the
        // scaling: 512 becomes 256.
        Rect BloodSplashImage3 = BloodSplashImage.pixelInset;
        BloodSplashImage3.x = BloodSplashImage3.width / x21;

        float x31 = BloodSplashImage3.x;

        float x24 = x31;

        // Placing the left edge at half the screen width minus half the image width centres the
        // splash horizontally. For example, a screen width of 1024 and a scaled width of 512 give
        // 512 − 256 = 256, so the image spans 256 to 768.
        Rect BloodSplashImageTexture222 = BloodSplashImage.pixelInset;
        BloodSplashImageTexture222.x = x12 - x24;

        BloodSplashImage.pixelInset = BloodSplashImageTexture222;

        // The vertical origin is multiplied by TScreenY and then by a factor of 1, which leaves
        // the product unchanged. For example, a y of 100 with TScreenY 1.5 becomes 150. No
        // vertical centring is done; only the existing y is scaled.
        var splashYFactor = 1;
        float y21 = splashYFactor;
        Rect BloodSplashImageTexture3 = BloodSplashImage.pixelInset;

        float y11234 = BloodSplashImageTexture3.y * TScreenY;
        float y222 = y21 * y11234;

        Rect BloodSplashImageTexture2223 = BloodSplashImage.pixelInset;
        BloodSplashImageTexture2223.y = y222;

        BloodSplashImage.pixelInset = BloodSplashImageTexture2223;

        // The poison overlay goes through the same four steps as the splash, using its own sizes:
        // width times TScreenX, height times TScreenY, horizontal centring, then y times TScreenY.
        // The two images share no values beyond the screen factors.
        Rect BloodPosionImageTexture = BloodPosionImage.pixelInset;
        float x112 = BloodPosionImageTexture.width * TScreenX;
        Rect BloodPosionImageTexture22 = BloodPosionImage.pixelInset;
        BloodPosionImageTexture22.width = x112;

        BloodPosionImage.pixelInset = BloodPosionImageTexture22;

        Rect BloodPosionImageTexture2 = BloodPosionImage.pixelInset;
        float y112 = BloodPosionImageTexture2.height * TScreenY;
        Rect BloodPosionImage22 = BloodPosionImage.pixelInset;
        BloodPosionImage22.height = y112;

        BloodPosionImage.pixelInset = BloodPosionImage22;

        // The centring again subtracts half of the freshly scaled width from half the screen
        // width. For example, a scaled width of 300 on a 480-wide screen gives 240 − 150 = 90.
        var posionDivisor = 2;
        float x212 = posionDivisor;
        float x122 = OurScreenWidth / posionDivisor;

        // As with the splash, only the x of this scratch copy is used, to carry the half-width. It
        // is not written to the image.
        Rect BloodPosionImage3 = BloodPosionImage.pixelInset;
        BloodPosionImage3.x = BloodPosionImage3.width / x212;

        float x312 = BloodPosionImage3.x;

        float x242 = x312;

        Rect BloodPosionImageTexture222 = BloodPosionImage.pixelInset;
        BloodPosionImageTexture222.x = x122 - x242;

        BloodPosionImage.pixelInset = BloodPosionImageTexture222;

        // The y step runs after the x centring has been written back, so re-reading pixelInset
        // keeps the new x while scaling y.
        var posionYFactor = 1;
        float y212 = posionYFactor;
        Rect BloodPosionImageTexture3 = BloodPosionImage.pixelInset;

        float y1122342 = BloodPosionImageTexture3.y * TScreenY;
        float y2222 = y212 * y1122342;

        Rect BloodPosionImageTexture2223 = BloodPosionImage.pixelInset;
        BloodPosionImageTexture2223.y = y2222;

        BloodPosionImage.pixelInset = BloodPosionImageTexture2223;

        // The slash overlay repeats the same scale-then-centre sequence. Its width must be scaled
        // and stored before the centring below reads it, otherwise the image would be centred
        // using its unscaled width.
        Rect BloodSlashImageTexture = BloodSlashImage.pixelInset;
        float x11222 = BloodSlashImageTexture.width * TScreenX;
        Rect BloodSlashImageTexture22 = BloodSlashImage.pixelInset;
        BloodSlashImageTexture22.width = x11222;

        BloodSlashImage.pixelInset = BloodSlashImageTexture22;

        Rect BloodSlashImageTexture2 = BloodSlashImage.pixelInset;
        float y1122 = BloodSlashImageTexture2.height * TScreenY;
        Rect BloodSlashImage22 = BloodSlashImage.pixelInset;
        BloodSlashImage22.height = y1122;

        BloodSlashImage.pixelInset = BloodSlashImage22;

        // Half the screen width minus half the scaled slash width gives its left edge. For
        // example, 1024 and 200 give 512 − 100 = 412.
        var slashDivisor = 2;
        float x2122 = slashDivisor;
        float x1222 = OurScreenWidth / slashDivisor;

        Rect BloodSlashImage3 = BloodSlashImage.pixelInset;
        BloodSlashImage3.x = BloodSlashImage3.width / x2122;

        float x3122 = BloodSlashImage3.x;

        float x2422 = x3122;

        Rect BloodSlashImageTexture222 = BloodSlashImage.pixelInset;
        BloodSlashImageTexture222.x = x1222 - x2422;

        BloodSlashImage.pixelInset = BloodSlashImageTexture222;

        // The slash y is scaled by TScreenY and then multiplied by 1, matching the other two
        // overlays.
        var slashYFactor = 1;
        float y2122 = slashYFactor;
        Rect BloodSlashImageTexture3 = BloodSlashImage.pixelInset;

        float y11231 = BloodSlashImageTexture3.y * TScreenY;
        float y22 = y2122 * y11231;

        Rect BloodSlashImageTexture2223 = BloodSlashImage.pixelInset;
        BloodSlashImageTexture2223.y = y22;

        BloodSlashImage.pixelInset = BloodSlashImageTexture2223;

        // The fade image is sized from Screen.width and Screen.height, not from OurScreenWidth,
        // and its x and y are not touched. The values are assigned rather than multiplied, so
        // repeating this step sets the same size.
        var screenWidth = Screen.width;
        Rect FadeOutImageTexture = FadeOutImage.pixelInset;
        float x2 = screenWidth;
        FadeOutImageTexture.width = x2;
        FadeOutImage.pixelInset = FadeOutImageTexture;

        // The height is set in its own read-edit-write pass, so the width written just above is
        // kept.
        var screenHeight = Screen.height;
        Rect FadeOutImageTexture2 = FadeOutImage.pixelInset;
        float y2 = screenHeight;
        FadeOutImageTexture2.height = y2;
        FadeOutImage.pixelInset = FadeOutImageTexture2;

    }
}
