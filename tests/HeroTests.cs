/*
 * Checks Edward's movement, sword attack, damage and healing limits, health bar and camera follow,
 * driving frames with held keys through Play. Each step asserts on transforms, animator flags,
 * renderer states or the draw log after a fixed number of 0.02 s frames.
 */
using UnityEngine;
using Xunit;

public class HeroTests
{
	[Fact]
	public void MovingTurnsEdwardKeepsHimOnTheGroundAndStopsWhilePaused()
	{
		Play.Begin();
		Transform ed = Edward.Instance.transform;
		Animator model = Play.Get<Animator>("Model");
		ed.position = new Vector3(-137, 5, 60);
		Play.Frames(10, KeyCode.A);
		// Ten frames of A from (-137, 5, 60) move Edward 6 units on x, which is 30 units per
		// second. They also drop y to 1 and turn him to face 270 degrees.
		Play.Near(new Vector3(-143, 1, 60), ed.position);
		Assert.Equal(270, ed.rotation.eulerAngles.y, 3);
		Assert.True(model.GetBool("Movement"));
		Play.Frames(5, KeyCode.DownArrow);
		// Five frames of DownArrow move z from 60 to 57 at the same speed and turn him to 180. One
		// keyless frame then clears the Movement flag.
		Assert.Equal(57, ed.position.z, 3);
		Assert.Equal(180, ed.rotation.eulerAngles.y, 3);
		Play.Frames(1);
		Assert.False(model.GetBool("Movement"));
		GuiManager.Instance.iMenuState = GuiManager.MENU_PAUSE;
		// The pause takes effect over one frame, after which holding D does not move x.
		Play.Frames(1);
		Play.Frames(5, KeyCode.D);
		Assert.Equal(-143, ed.position.x, 3);
	}

	[Fact]
	public void AttackSpawnsASweepingHitboxThatHurtsAnEnemyAndShowsTheSword()
	{
		Play.Begin();
		Flytrap trap = Play.Get<Flytrap>("Flytrap");
		// The trap sits on the hitbox's first path point, 1 unit up and 0.5 forward, so the sweep
		// reaches it.
		trap.transform.position = GameObject.Find("Sword_HitPath1").transform.position + new Vector3(0, 1, 0.5f);
		Play.Frames(1, KeyCode.Z);
		GameObject hit = GameObject.Find("PrfSword_Hitbox(Clone)");
		Assert.Same(Edward.Instance.transform, hit.transform.parent);
		Assert.Equal(GameObject.Find("Sword_HitPath1").transform.position, hit.transform.position);
		Assert.True(Play.Get<MeshRenderer>("Sword").enabled && Play.Get<TrailRenderer>("Trail").enabled);
		float start = hit.transform.position.x;
		// After seven frames the hitbox has moved in +x and the trap has taken one 10-point hit.
		// Six more frames bring the hitbox back near its start, three more remove it, and twenty
		// more end the animation and hide the sword and trail.
		Play.Frames(7);
		Assert.True(hit.transform.position.x > start);
		Assert.Equal(40, trap.Health);
		Play.Frames(6);
		Assert.True(hit.transform.position.x < start + 0.0006f);
		Assert.True(Play.Get<Animator>("Model").GetBool("Attacking") && Play.Get<MeshRenderer>("Sword").enabled);
		Play.Frames(3);
		Assert.Null(GameObject.Find("PrfSword_Hitbox(Clone)"));
		Play.Frames(20);
		Assert.False(Play.Get<Animator>("Model").GetBool("Attacking"));
		Assert.False(Play.Get<MeshRenderer>("Sword").enabled || Play.Get<TrailRenderer>("Trail").enabled);
	}

	[Fact]
	public void DamageShrinksTheBarWhichIsHiddenWhilePaused()
	{
		Play.Begin();
		Edward.Instance.TakeDamage(25);
		Play.Frames(1);
		// 25 damage shrinks the second bar to 75% of 102.4, which is 76.8.
		Assert.Equal(new[] { "102.4", "76.8" }, Play.BarWidths());
		Play.FramesMakeNoTexture();
		GuiManager.Instance.iMenuState = GuiManager.MENU_PAUSE;
		Play.Frames(2);
		Assert.DoesNotContain(Host.Drawn, d => d.StartsWith("Texture RGBA(1, 0, 0, 1)"));
	}

	[Fact]
	public void HealingStopsAtHealthMaxAndDeathHappensOnce()
	{
		Play.Begin();
		Edward ed = Edward.Instance;
		// Healing 70 by 50 reaches 120, which is clamped to 100. 120 damage then clamps health at
		// 0 and marks death. Setting the menu state and music again and landing one more hit
		// checks that the death handling does not repeat.
		ed.TakeDamage(30);
		ed.TakeDamage(-50);
		Assert.Equal(100, ed.Health);
		ed.TakeDamage(120);
		Assert.True(ed.IsDead);
		Assert.Equal(0, ed.Health);
		GuiManager.Instance.iMenuState = GuiManager.MENU_GAMEPLAY;
		GuiManager.Instance.MusicPlay = true;
		ed.TakeDamage(10);
		Assert.Equal(GuiManager.MENU_GAMEPLAY, GuiManager.Instance.iMenuState);
		Assert.True(GuiManager.Instance.MusicPlay);
	}

	[Fact]
	public void CameraKeepsFortyAboveAndTwentyBehind()
	{
		Play.Begin();
		Play.Frames(20, KeyCode.D);
		Play.Frames(1);
		// After 21 frames the camera must sit 40 above and 20 behind Edward.
		Play.Near(Edward.Instance.transform.position + new Vector3(0, 40, -20), Camera.main.transform.position);
	}
}
