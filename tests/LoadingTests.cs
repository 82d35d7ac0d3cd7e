/*
 * Checks two loading screens. One is the stage select's, which shows one of three tips and the
 * rating image, clears GameGrade and is gone once the stage menu is ready. The other is
 * LoadingStage, with a GUI_Camera curtain built by hand.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LoadingTests
{
	static readonly string[] Tips = {
		"Watch out for suicide bombers when attacking. Use the machine gun to kill enemies from the long range.",
		"There are some monsters immune to short or long range attack.",
		"Upgrade combo and lethal skills at the Shop to use various skills." };

	[Fact]
	public void StageSelectLoadingShowsATipAndTheRatingThenGoes()
	{
		using (Session s = StageSelectTests.NewGame(1))
		{
			PlayerPrefs.SetInt("GameGrade", 1); // as the logo splash leaves it
			s.Run(100);
			Assert.Contains(GameObject.Find("LoadingCamera/TipMesg").GetComponent<SysFontText>().Text, Tips);
			Assert.Contains(GUI.DisplayList, e => e.Texture == "GUI/Loading/image/grb");
			Assert.Equal(0, PlayerPrefs.GetInt("GameGrade"));
			StageMenu menu = StageSelectTests.Ready(s);
			Assert.Null(GameObject.Find("LoadingCamera"));
			// The whole loading screen, tip and rating included, takes about 350 to 450 frames
			// before the stage select is ready.
			Assert.InRange(s.Frame, 350, 450);
		}
	}

	[Fact]
	public void LoadingStageSpinsAndGUICameraLowersItsCurtain()
	{
		using (Session s = new Session(Host.NewDevice()))
		{
			s.Start(0, new[] { "LoadingStage" });
			GUI_Camera overlay = new GameObject("GUI_Camera").AddComponent<GUI_Camera>();
			overlay.txLoadingBG = new[] { Resources.Load("Gui/Loading/image/bg/4") as Texture2D };
			overlay.txBlack = Resources.Load("gui/common/black") as Texture2D;
			// The overlay gets its textures and is put into its loading state directly, instead of
			// by a scene.
			overlay.bIsLoding = true;
			s.Run(150);
			LoadingStage loading = Object.FindObjectOfType<LoadingStage>();
			// After 150 frames the spinner is at texture 12, the curtain has lowered 6 steps and
			// the black bar's top is at 60.
			Assert.Equal(12, loading.nTextureIndex);
			Assert.Equal(new Vector2(0, 3), loading.vIndexCount);
			Assert.Contains(GUI.DisplayList, e => e.Text == "crippled by a shotgun.");
			Assert.Equal(6, overlay.nHeightCount);
			Assert.Contains(GUI.DisplayList, e => e.Texture == "gui/common/black" && e.Rect.y == 60);
		}
	}
}
