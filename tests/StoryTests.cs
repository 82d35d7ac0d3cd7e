/*
 * Tests the comic level: Comic writes a comic id into slot 0, loads level 3 and waits until the
 * right-next button has width, loading is over and both alpha fades have stopped, then 80 more
 * frames. Page reads the texture of a GUIList child (child 0 is the page image; 7 shows next on
 * the last page and 8 the left arrow once past the first), and Balloon reads a numbered text
 * object. Right-edge taps and right-to-left swipes page forward, left-edge taps page back, and the
 * next button on the last page loads the level the comic leads to.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
	// the comic the stage select (or the store, or the last boss) has chosen, as it writes it, then level 3
	static storyControl Comic(Session s, string comic)
	{
		// Loading first keeps the rest of slot 0 when the comic is written and flushed.
		BinaryPref.Load(0);
		BinaryPref.SetString("comic", comic);
		BinaryPref.Flush();
		Application.LoadLevel(3);
		s.Run(1);
		storyControl story = Object.FindObjectOfType<storyControl>();
		Assert.True(s.RunUntil(() => story.rightNextRect.width > 0 && !story.pLoading.bIsLoading && !story.bAlpha_Check_Start && !story.bAlpha_Check_End, 400));
		s.Run(80);
		return story;
	}

	static string Page(int child) { return GameObject.Find("GUIList").transform.GetChild(child).renderer.material.mainTexture.name; }
	static string Balloon(int i) { return GameObject.Find("Text" + i).GetComponent<SysFontText>().Text; }

	[Fact]
	public void PagesTurnWithLocalizedBalloonsAndTheLastPageGoesToTheFight()
	{
		using (Session s = Host.Start(0))
		{
			storyControl story = Comic(s, "01_01_g");
			Assert.Equal("story/image/area01/01/story01_01_01", Page(0));
			Assert.Equal("Another night in the city of the dead.", Balloon(1));
			// nowScene holds 3, the index of the level just loaded.
			Assert.Equal(3, BinaryPref.GetInt("nowScene"));

			s.Tap(460, 160);
			s.Run(80);
			Assert.Equal(1, story.currentPage);
			Assert.Equal("story/image/area01/01/story01_01_02", Page(0));
			Assert.Equal("Zombies everywhere.", Balloon(1));
			Assert.Equal("story/image/left", Page(8));

			// A 60-pixel swipe to the left goes from page 1 to 2, and the left-edge tap goes back
			// to 1.
			int f = s.Frame;
			s.Down(f, 300, 160);
			s.Move(f + 1, 270, 160);
			s.Move(f + 2, 240, 160);
			s.Up(f + 3, 240, 160);
			s.Run(80);
			s.Tap(20, 160);
			s.Run(80);
			Assert.Equal(1, story.currentPage);
			// Three right taps from page 1 reach page 4, the fifth and last image.
			for (int i = 0; i < 3; i++) { s.Tap(460, 160); s.Run(80); }
			Assert.Equal(4, story.currentPage);
			Assert.Equal("story/image/area01/01/story01_01_05", Page(0));
			Assert.Equal("story/image/next", Page(7));

			s.Tap(400, 300);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == "game", 200));
		}
	}

	// a comic chosen by stage 7 (four pages), and the one the last clear chooses (two): its pages, then where its suffix leads
	[Theory]
	[InlineData("01_02_g", 4, "game")]
	[InlineData("05_03_m", 2, "stageselect")]
	public void AComicEndsAfterItsLastPageAndGoesWhereItsSuffixLeads(string comic, int pages, string level)
	{
		using (Session s = Host.Start(0))
		{
			storyControl story = Comic(s, comic);
			// For 01_02_g the expected first page is story/image/area01/02/story01_02_01.
			Assert.Equal("story/image/area" + comic.Substring(0, 2) + "/" + comic.Substring(3, 2) + "/story" + comic.Substring(0, 5) + "_01", Page(0));
			for (int i = 1; i < pages; i++) { s.Tap(460, 160); s.Run(80); }
			Assert.Equal(pages - 1, story.currentPage);
			// With 4 pages the last image ends in _04.
			Assert.EndsWith("_0" + pages, Page(0));
			Assert.Equal("story/image/next", Page(7));
			s.Tap(400, 300);
			Assert.True(s.RunUntil(() => Application.loadedLevelName == level, 200));
		}
	}
}
