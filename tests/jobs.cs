// One test a job of shared/design.md. They share static state, so they stay in one class, which xunit runs in turn.
using UnityEngine;
using Xunit;

/// <summary>
/// Each test rebuilds the scene with example.Layout, drives it with Scene.Play or example's click
/// and send steps, and reads positions, textures and flags back by name. Layout only empties the
/// object list, so statics such as mute.mute1, Screen size, Time.time and AudioListener.volume
/// carry over between tests, and each test sets the ones whose values it checks.
/// </summary>
public class jobs
{
	// takes the messages that go out to the game's other scripts
	class receiver : MonoBehaviour
	{
		/// <summary>
		/// Static, so it keeps whatever message last reached any receiver, even one from an earlier
		/// test.
		/// </summary>
		public static object got;
		void CheckLevel(string status) { got = status; }
		void CheckTargetPosition() { got = "CheckTargetPosition"; }
	}

	/// <summary>
	/// example.Get matches by name even when the object is inactive, unlike GameObject.Find.
	/// </summary>
	static Vector3 At(string name) => example.Get(name).transform.position;
	static string Shown(string name) => example.Get(name).guiTexture.texture.name;

	[Fact]
	public void Loading_shows_the_dots_in_turn_then_the_game()
	{
		// mute1 is static and survives Layout; it is set to false here so the scene's start leaves
		// the volume at 1.
		mute.mute1 = false;
		example.Layout(1);
		Scene.Play(0.1f);
		Assert.Equal(Screen.width, example.Get("load1").guiTexture.pixelInset.width);
		Assert.False(example.Get("maingame").active);
		Assert.True(example.Get("wastecamera").active);
		Assert.Equal(1f, AudioListener.volume);
		// Each check runs before a 0.2 s (10-frame) step, so dots 1 to 4 must appear in order, 0.2
		// s apart.
		for (int dot = 1; dot <= 4; dot++, Scene.Play(0.2f))
			Assert.Equal("loadingdot" + dot, Shown("load"));
		Scene.Play(1);
		Assert.True(example.Get("maingame").active);
		Assert.False(example.Get("wastecamera").active);
		Assert.False(example.Get("load").active);
		Assert.False(example.Get("load1").guiTexture.enabled);
		string last = Shown("load");
		Scene.Play(1);
		Assert.Equal(last, Shown("load"));
	}

	[Fact]
	public void Menu_intro_fits_the_buttons_to_the_screen_and_slides_in()
	{
		// The half-size screen is set before Layout so the fit shows: PLAY is 260x60, giving
		// 640*260/1280 = 130 by 400*60/800 = 30. It is restored before the asserts because Screen
		// is shared with the other tests.
		Screen.width = 640;
		Screen.height = 400;
		example.Layout(1);
		example.Play();
		Screen.width = 1280;
		Screen.height = 800;
		Rect inset = example.Get("PLAY").guiTexture.pixelInset;
		Assert.Equal(130f, inset.width, 3);
		Assert.Equal(30f, inset.height, 3);
		Assert.Equal(0.54f, At("mtitle").y);
		Assert.Equal(0.58f, At("Mplay").x);
	}

	[Fact]
	public void Mplay_brings_the_camera_title_and_menu_buttons()
	{
		example.Layout(1);
		example.Play("Mplay");
		Assert.Equal(2f, At("Mplay").x);
		Assert.Equal(new Vector3(434.548f, 250.8453f, 1314.992f), At("camera"));
		Assert.Equal(new Vector3(0.02f, 0.54f, 0), At("mtitle"));
		Assert.Equal(new Vector3(0.165f, 0.44f, 0), At("PLAY"));
		Assert.Equal(new Vector3(0.165f, 0.24f, 0), At("SETTINGS"));
	}

	[Fact]
	public void Settings_sound_button_switches_the_sound_and_the_next_loading_starts_muted()
	{
		mute.mute1 = false;
		example.Layout(1);
		example.Play("Mplay", "SETTINGS");
		Assert.Equal(0f, At("settingsholder").x);
		Assert.Equal(1.3f, At("mtitle").y);
		Assert.Equal(-1.58f, At("SETTINGS").x);
		Assert.Equal("soundon", Shown("sound"));
		// The button was placed at world (1.4, 0.5) under settingsholder at x 1, so its local x is
		// 0.4; with the holder now at 0, the click lands at (0.4*1280+60, 0.5*800+30) = (572,
		// 430).
		example.Play("sound");
		Assert.True(mute.mute1);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("soundoff", Shown("sound"));

		// mute1 stays true across this Layout; after the volume is forced to 1, the scene's start
		// must set it back to 0.
		example.Layout(1);
		AudioListener.volume = 1;
		Scene.Play(0.1f);
		Assert.Equal(0f, AudioListener.volume);
		example.Play("Mplay", "SETTINGS");
		Assert.Equal("soundoff", Shown("sound"));
		example.Play("sound");
		Assert.False(mute.mute1);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("soundon", Shown("sound"));
	}

	[Fact]
	public void Play_opens_the_level_select_and_back_returns_to_the_menu()
	{
		example.Layout(1);
		example.Play("Mplay", "PLAY");
		Assert.Equal(0f, At("levelholder").x);
		Assert.Equal(-0.075f, At("texholder").y);
		Assert.Equal(0.08f, At("lback").y);
		Assert.Equal(-1.58f, At("PLAY").x);
		example.Play("lback");
		Assert.Equal(1f, At("levelholder").x);
		Assert.Equal(-1.04f, At("texholder").y);
		Assert.Equal(2f, At("lback").y);
		Assert.Equal(new Vector3(0.165f, 0.44f, 0), At("PLAY"));
		Assert.Equal(new Vector3(0.02f, 0.54f, 0), At("mtitle"));
	}

	[Fact]
	public void Back_from_a_level_starts_at_the_level_select_and_back_brings_the_menu()
	{
		example.Layout(3);
		example.Play();
		Assert.Equal(0f, At("levelholder").x);
		Assert.Equal(0.08f, At("lback").y);
		Assert.Equal(new Vector3(434.548f, 250.8453f, 1314.992f), At("camera"));
		Assert.Equal(-1.58f, At("PLAY").x);
		example.Play("lback");
		Assert.Equal(0, menuanimation.numbers);
		Assert.Equal(1f, At("levelholder").x);
		Assert.Equal(new Vector3(0.165f, 0.44f, 0), At("PLAY"));
	}

	[Fact]
	public void Level_status_marks_success_and_tells_the_menu()
	{
		example.Layout(1);
		example.Get("Menu").AddComponent<receiver>();
		example.Play("send:level:Success", "send:level:FromMenu");
		Assert.True(example.Get("level").GetComponent<mylevelstatus>().rank);
		Assert.Equal("level1", receiver.got);
	}

	[Fact]
	public void Enemy_freezes_the_AI_for_2_seconds_and_tells_the_player()
	{
		example.Layout(1);
		example.Get("Player").AddComponent<receiver>();
		Rigidbody ai = example.Get("AI").rigidbody;
		// Step runs without playing a frame, so the freeze is already in place.
		example.Step("hit:AI");
		Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ, ai.constraints);
		// 1.9 s is 95 frames, short of the 2 s freeze; the next 0.2 s passes it.
		Scene.Play(1.9f);
		Assert.NotEqual(RigidbodyConstraints.None, ai.constraints);
		Scene.Play(0.2f);
		Assert.Equal(RigidbodyConstraints.None, ai.constraints);
		example.Step("hit:Player");
		Assert.Equal("CheckTargetPosition", receiver.got);
	}
}
