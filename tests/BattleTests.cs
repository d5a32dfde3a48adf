/*
 * Checks the battle scripts by building objects in a fresh scene, setting saved values, running
 * frames and reporting hits, then asserting on hp, positions, spawn waits and the static resource
 * counters. Foe builds the shared enemy with hp 20 and def 3, so each hit test can trace its
 * damage from the attacks saved just before it.
 */
using UnityEngine;
using Xunit;

public class BattleTests : Scene
{
	static Enemy Foe(int attack1, int attack2)
	{
		Set("Current Attack1", attack1);
		Set("Current Attack2", attack2);
		Enemy enemy = Add<Enemy>("Enemy");
		enemy.hp = 20;
		enemy.def = 3;
		enemy.expGain = 4;
		enemy.speed = 1;
		enemy.hitted = Make("Hit", prefab: true);
		enemy.Explose = Make("Boom", prefab: true);
		Run(0.1f);
		return enemy;
	}

	[Fact]
	public void Enemy_moves_left_loses_ATK_less_def_and_pays_its_kill_once()
	{
		Set("Setting Bot", 2);
		Set("EXP ID: 2", 10);
		// The counters are static and outlive a test, so they are zeroed here to make the expected
		// 4s absolute.
		GameManager.cyberore = GameManager.oil = GameManager.energy = GameManager.screw = 0;
		Enemy enemy = Foe(10, 30);
		// At speed 1 for 0.1 s the enemy is expected 0.1 left of where it started.
		Assert.Equal(-0.1, enemy.transform.position.x, 3);
		// Attack 10 less def 3 takes 7, so hp goes from 20 to 13; the beam's 27 is expected to
		// leave 0, not -14, and the pet shot then takes 1 more.
		Trigger(enemy, Make("shot", "bullet1"));
		Assert.Equal(13, enemy.hp);
		Trigger(enemy, Make("beam", "bullet2"));
		Assert.Equal(0, enemy.hp);
		Trigger(enemy, Make("pet shot", "petbullet1"));
		Assert.Equal(-1, enemy.hp);
		Run(0.3f);
		// Two hits at or below 0 are expected to pay expGain 4 once: each resource goes from 0 to
		// 4 and bot 2's experience from 10 to 14.
		Assert.Equal(new[] { 4, 4, 4, 4, 14 }, new[] { GameManager.cyberore, GameManager.oil, GameManager.energy, GameManager.screw, Pref("EXP ID: 2") });
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Null(GameObject.Find("shot"));
		Assert.NotNull(GameObject.Find("beam"));
		Assert.NotNull(GameObject.Find("Boom(Clone)"));
	}

	[Fact]
	public void Hits_that_do_not_beat_def_still_take_1()
	{
		Enemy enemy = Foe(3, 2);
		foreach (string tag in new[] { "bullet1", "bullet2", "petbullet1" })
			Trigger(enemy, Make(tag, tag));
		// Attacks 3 and 2 do not beat def 3, yet each of the three hits takes 1: 20 less 3 is 17.
		Assert.Equal(17, enemy.hp);
		Assert.NotNull(GameObject.Find("Hit(Clone)"));
	}

	[Fact]
	public void Spawner_sends_enemies_faster_after_100_and_160_s_and_none_after_game_over()
	{
		EnemySpawner spawner = Add<EnemySpawner>();
		spawner.BC = Add<BattleController>();
		spawner.Enemy = new[] { Make("Robot", prefab: true) };
		spawner.waitingTime = 2;
		Run(2.1f);
		Vector3 at = GameObject.Find("Robot(Clone)").transform.position;
		Assert.Equal(new[] { 6f, -0.572f }, new[] { at.x, at.y });
		Run(98);
		Assert.Equal(1.65f, spawner.waitingTime);
		Run(60);
		Assert.Equal(1.2f, spawner.waitingTime);
		spawner.BC.isGameOver = true;
		// A new prefab after game over tells any later spawn apart from the earlier Robot clones.
		spawner.Enemy = new[] { Make("Late robot", prefab: true) };
		Run(5);
		Assert.Null(GameObject.Find("Late robot(Clone)"));
	}

	[Fact]
	public void Pet_slot_is_hidden_without_a_pet_and_a_pet_fires_below_itself()
	{
		BattleController battle = Add<BattleController>();
		PetSlot empty = Add<PetSlot>();
		empty.BC = battle;
		Run(0.1f);
		Assert.False(empty.renderer.enabled);
		Set("Setting Gear4", 13);
		PetSlot pet = Add<PetSlot>();
		pet.BC = battle;
		pet.PetBullet = Make("Pet shot", prefab: true);
		pet.waitingTime = 0.5f;
		pet.transform.position = new Vector3(1, 1, 0);
		Run(0.6f);
		Assert.True(pet.renderer.enabled);
		// Placed at y 1, the pet's shot is expected 0.2 below it, at 0.8.
		Assert.Equal(0.8f, GameObject.Find("Pet shot(Clone)").transform.position.y);
	}

	[Fact]
	public void Battle_music_mutes_at_game_over()
	{
		MusicBa music = Add<MusicBa>();
		music.BC = Add<BattleController>();
		Run(0.1f);
		Assert.False(music.audio.mute);
		music.BC.isGameOver = true;
		Run(0.1f);
		Assert.True(music.audio.mute);
	}
}
