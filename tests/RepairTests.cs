// Hammering, dusting and sealing the broken piece, and the end of the repair.
using UnityEngine;
using Xunit;

public class RepairTests : SceneTest
{
	/// <summary>
	/// Filled before each test; index 8 is the celebration particle.
	/// </summary>
	GameObject[] particles;

	public RepairTests()
	{
		particles = Effects();
	}

	[Fact]
	public void HammerStrikesEachBrokenPieceAndAllStrikesSetHamerDone()
	{
		GameObject hammerRoot = Go("hammerRoot", 0, -3);
		// The hammer rests at (0, -3), and its head at y -2.5 is what reaches a piece.
		GameObject hammer = Go("hammer", 0, -3, hammerRoot, true);
		On(Go("head", 0, -2.5f, hammer, true));
		Add<hamerScript>(hammer, h => h.scale = new Vector3(1.2f, 1.2f, 1));
		Add<hamerParent>(hammerRoot);
		GameObject pieces = Go("pieces");
		GameObject[] hints = { Go("hint0"), Go("hint1") };
		for (int i = 0; i < 2; i++) {
			GameObject hint = hints[i];
			Add<tableScript>(Go("piece" + i, i * 4 - 2, 2, pieces, true), t => { t.hamer = hammerRoot; t.Hint = hint; });
		}
		On(pieces);
		Engine.Frame();
		for (int i = 0; i < 2; i++) {
			// Dragging onto a piece starts the hammer and piece animators. While piece 0 is
			// struck, piece 1's hint shows.
			Drag(0, -3, i * 4 - 2, 1.5f);
			Assert.True(hints[1].activeSelf || i == 1);
			Assert.True(hammerRoot.GetComponent<Animator>().GetBool("start"));
			Assert.True(pieces.transform.GetChild(i).GetComponent<Animator>().GetBool("start"));
			// StartAnim plays the hit sound, and hamerDone stays false until every piece has been
			// struck.
			hammerRoot.SendMessage("StartAnim");
			Assert.True(hammerRoot.GetComponent<AudioSource>().isPlaying);
			Assert.False(RepaingSceneEnding.hamerDone);
			hammerRoot.SendMessage("EndAnim");
			Touch(TouchPhase.Ended, i * 4 - 2, 1.5f);
			Assert.False(hints[1].activeSelf);
			// After release the hammer is back at (0, -3) within 25 frames.
			Engine.Frames(25);
			Assert.Equal(new Vector3(0, -3, 0), hammer.transform.position);
		}
		Assert.True(RepaingSceneEnding.hamerDone);
		Assert.True(particles[8].activeSelf);
	}

	[Fact]
	public void CleanerFadesTheDustAndAllCleanSetsDustDone()
	{
		GameObject cleaner = Go("cleaner", 0, -3, null, true);
		GameObject brush = On(Go("brush", 0, -3, cleaner, true));
		Add<DragCleaner>(cleaner, c => c.scale = new Vector3(1.1f, 1.1f, 1));
		GameObject[] dust = new GameObject[2];
		for (int i = 0; i < 2; i++) {
			dust[i] = Go("dust" + i, i * 4 - 2, 2, null, true);
			On(Go("dustHint" + i, 0, 0, dust[i]));
			// Each dust needs two wipes 0.2 seconds apart, and DustDone needs two cleaned objects.
			Add<cleningObjectScript>(dust[i], c => { c.cleanerObject = brush; c.totalCleaeningObject = 2; c.wipes = 2; c.timeDelayInWipe = 0.2f; });
		}
		Engine.Frame();
		Drag(0, -3, -2, 2);
		Assert.True(dust[1].transform.GetChild(0).gameObject.activeSelf);
		// Ten frames of holding bring the dust to about half alpha. Ten more finish it, count it
		// and hide its hint.
		Hold(-2, 2, 10);
		Assert.InRange(dust[0].GetComponent<SpriteRenderer>().color.a, 0.4f, 0.6f);
		Assert.True(cleaner.GetComponent<AudioSource>().isPlaying);
		Hold(-2, 2, 10);
		Assert.Equal(1, cleningObjectScript.objectsCleaned);
		Assert.False(dust[0].transform.GetChild(0).gameObject.activeSelf);
		Assert.False(RepaingSceneEnding.DustDone);
		Drag(-2, 2, 2, 2);
		Hold(2, 2, 20);
		Assert.True(RepaingSceneEnding.DustDone);
		Assert.True(particles[8].activeSelf);
	}

	[Fact]
	public void SealerShrinksTheCrackShowsTheTickAndSetsSealingDone()
	{
		GameObject sealer = Go("sealer", 0, -3, null, true);
		GameObject nozzle = On(Go("nozzle", 0, -3, sealer, true));
		Add<dragExtinguisher>(sealer, d => { d.isFire = false; d.scale = Vector3.one; });
		GameObject tick = Go("tick"), arrow = Go("arrow");
		GameObject crack = Go("crack", -2, 2, null, true);
		Add<FireScript>(crack, f => { f.cleanerObject = nozzle; f.totalSealingObject = 1; f.wipes = 2; f.tick = tick; f.HintArrow = arrow; f.timeDelayInWipe = 0.3f; });
		Engine.Frame();
		// Touching the sealer and one frame show the hint arrow.
		Touch(TouchPhase.Began, 0, -3);
		Engine.Frame();
		Assert.True(arrow.activeSelf);
		Drag(0, -3, -2, 2);
		// Twelve frames on the crack halve its scale, and twenty more show the tick.
		Hold(-2, 2, 12);
		Assert.Equal(0.5f, crack.transform.localScale.x, 4);
		Assert.False(tick.activeSelf || RepaingSceneEnding.SealingDone);
		Hold(-2, 2, 20);
		Assert.True(tick.activeSelf);
		// Releasing away from the crack hides the nozzle and arrow within half a second and sets
		// SealingDone.
		Drag(-2, 2, 3, -3);
		Touch(TouchPhase.Ended, 3, -3);
		Wait(0.5f);
		Assert.False(nozzle.GetComponent<SpriteRenderer>().enabled);
		Assert.False(arrow.activeSelf);
		Assert.True(RepaingSceneEnding.SealingDone);
		Assert.True(particles[8].activeSelf);
	}

	[Fact]
	public void AllThreeDoneCelebratesAndThenShowsTheColourBar()
	{
		GameObject bar = Go("colorBar"), tick = Go("tick"), repair = On(Go("repairSet"));
		Add<RepaingSceneEnding>(Go("ending"), r => { r.ColorBar = bar; r.tickBtn = tick; r.ReparingPArent = repair; });
		// With two of the three flags set, nothing happens for two seconds.
		RepaingSceneEnding.hamerDone = RepaingSceneEnding.DustDone = true;
		Wait(2);
		Assert.False(particles[8].activeSelf || bar.activeSelf);
		RepaingSceneEnding.SealingDone = true;
		// The third flag fires the celebration that frame. A second later the bar and tick show
		// and the repair set hides.
		Engine.Frame();
		Assert.True(particles[8].activeSelf);
		Assert.False(bar.activeSelf);
		Wait(1);
		Assert.True(bar.activeSelf && tick.activeSelf);
		Assert.False(repair.activeSelf);
	}
}
