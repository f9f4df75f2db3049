using System;
using GlobalsU;
using UnityEngine;
using Xunit;

// The game scene: sailing, fights, items, the port and the shop.
public class SeaTests
{
    [Fact]
    public void ClickOnWaterSailsTheBoatThereButLandAndOffScreenClicksDoNot()
    {
        Steps.StartGame();
        Transform boat = Steps.Of("boat"), marker = Steps.Of("click marker");
        Steps.Do("over water", "mouse 400 220", "click");
        // The click marker shows at -23, then is back at -50 a second later.
        Assert.Equal(-23f, marker.position.y);
        Steps.Do("wait 1");
        Assert.Equal(-50f, marker.position.y);

        Vector3 from = boat.position;
        Steps.Do("wait 2");
        Vector3 moved = boat.position - from;
        // Three units in 2 s is 1.5 a second across the water; height is left out.
        Assert.InRange(Math.Sqrt(moved.x * moved.x + moved.z * moved.z), 2.95, 3.05);

        // Pixel (400, 220) at depth 55 from the camera 45 behind the boat is (15.21, 10).
        Steps.Do("wait 12");
        Assert.InRange(boat.position.x, 15.01f, 15.41f);
        Assert.InRange(boat.position.z, 9.8f, 10.2f);
        // The camera keeps a fixed offset from the boat: +1.1 on x, -45 on z.
        Assert.Equal(boat.position.x + 1.1f, Steps.Of("Main Camera").position.x, 3);
        Assert.Equal(boat.position.z - 45f, Steps.Of("Main Camera").position.z, 3);

        Vector3 stopped = boat.position;
        Steps.Do("over land", "mouse 300 400", "click", "wait 1");
        // Neither a land click nor one at pixel (650, 400) moves the stopped boat.
        Assert.Equal(stopped, boat.position);
        Steps.Do("over water", "mouse 650 400", "click", "wait 1");
        Assert.Equal(stopped, boat.position);
    }

    [Fact]
    public void SelectedEnemyIsShotDownPaysOnceAndTheLastKillWins()
    {
        Steps.StartGame();
        Steps.Place(-30f, 72f);
        Globals.EnemiesDestroyed = 25;
        Steps.Do("over Enemy1", "click");
        Assert.True(Globals.AtackOn);

        // Turned broadside, then a shot every 2 - 0.08 s taking AtkPow 1 of its 2 HP.
        Steps.Do("wait 1.5");
        // The first shot lands by 1.5 s and the next 1.92 s later, near 3.42 s, so HP is still 1
        // at 2.5 s and 0 by 3.5 s.
        Assert.Equal(1, Globals.EnemyHP);
        Steps.Do("wait 1");
        Assert.Equal(1, Globals.EnemyHP);
        Steps.Do("wait 1");
        Assert.Equal(0, Globals.EnemyHP);
        // The starting 100 gold plus 100 for the kill; the count goes from 25 to 26.
        Assert.Equal(200, Globals.Gold);
        Assert.Equal(26, Globals.EnemiesDestroyed);
        Assert.False(Globals.AtackOn);
        Assert.True(Steps.Drew("label \"You Win!\""));
        Assert.True(Steps.Drew("button \"Play Again!\""));

        // A new target taken while the first still sinks stays taken.
        Steps.Do("over Enemy2", "click", "wait 0.1");
        Assert.True(Globals.AtackOn);
        Steps.Do("wait 5");
        Assert.Null(Engine.Find("Enemy1"));
        // Still 200: the sinking enemy pays only once.
        Assert.Equal(200, Globals.Gold);
    }

    [Fact]
    public void EnemyClosesInGoesHomeWhenLeftAndFiresUntilGameOver()
    {
        Steps.StartGame();
        Transform enemy = Steps.Of("Enemy1"), boat = Steps.Of("boat");
        // 19 off on x and z: inside its square reach of 20, though 27 away.
        Steps.Place(-11f, 61f);
        Steps.Do("wait 2");
        // It has left its home at (-30, 80) toward the boat.
        Assert.True(enemy.position.z < 79f && enemy.position.x > -29f);

        Steps.Place(-30f, 20f);
        Steps.Do("wait 8");
        // Once the boat is out of reach, it goes back to within half a unit of home in 8 s.
        Assert.InRange(enemy.position.x, -30.5f, -29.5f);
        Assert.InRange(enemy.position.z, 79.5f, 80.5f);

        Globals.CurrHP = 2;
        Steps.Place(-30f, 72f);
        Steps.Do("wait 1.5");
        // One point a shot: 2 becomes 1 after the first hit, and the second ends the game.
        Assert.True(Steps.Drew("label \"1/30\""));
        Steps.Do("wait 2");
        Assert.True(Globals.gameOver);
        Assert.True(Steps.Drew("label \"Game Over!\""));
        Assert.True(Steps.Drew("button \"Retry\""));
        Assert.True(boat.position.y < -23f);
    }

    [Fact]
    public void EnemyPanelShowsItsHPWhileThePointerIsOverIt()
    {
        Steps.StartGame();
        Steps.Place(-30f, 72f);
        Steps.Do("over Enemy1");
        Assert.True(Steps.Drew("label \"Enemy\""));
        Assert.True(Steps.Drew("label \"2/2\""));

        Steps.Do("click", "wait 1.5");
        // One shot has landed by 1.5 s after the click: 2/2 becomes 1/2.
        Assert.True(Steps.Drew("label \"1/2\""));
        Steps.Do("over water");
        Assert.False(Steps.Drew("label \"Enemy\""));
    }

    [Fact]
    public void PickedItemPaysOnceThenSinksAway()
    {
        Steps.StartGame();
        Steps.Do("over item1", Steps.Aim(8f, 12f), "click", "wait 8");
        // The starting 100 plus 150 for the item; still 250 once the item is gone.
        Assert.Equal(250, Globals.Gold);
        Assert.True(Steps.Drew("label \"+ 150\""));
        Assert.True(Steps.Of("item1").position.y < -23f);

        Steps.Do("wait 12");
        Assert.Null(Engine.Find("item1"));
        Assert.False(Steps.Drew("label \"+ 150\""));
        Assert.Equal(250, Globals.Gold);
    }

    [Fact]
    public void PortStopsTheBoatHealsItUpToItsTotalAndOpensTheShop()
    {
        Steps.StartGame();
        Transform boat = Steps.Of("boat");
        Steps.Do("over port", Steps.Aim(0f, 20f), "click", "wait 10");
        // The boat stops at z 10, short of the port at 20, and stays there.
        Assert.InRange(boat.position.z, 9.9f, 10.1f);
        Steps.Do("wait 2");
        Assert.InRange(boat.position.z, 9.9f, 10.1f);

        Globals.CurrHP = 25;
        Steps.Do("wait 1.1");
        // From 25 the boat heals by 2 to 4 in 1.1 s, then stops at the total of 30.
        Assert.InRange(Globals.CurrHP, 27, 29);
        Steps.Do("wait 3");
        Assert.Equal(30, Globals.CurrHP);

        Steps.Do(Steps.Aim(0f, 20f), "click");
        Assert.True(Steps.Drew("texture MenuUpgrade"));
        // Frames still run while the shop is open, but with timeScale 0 game time stands still.
        Assert.Equal(0, Time.timeScale);
        float time = Time.time;
        Steps.Do("wait 1");
        Assert.Equal(time, Time.time);
    }

    [Fact]
    public void ShopSellsUpgradesAtThePortOnlyAndReturnLetsTheBoatSail()
    {
        Steps.StartGame();
        Steps.Do("over -", "mouse 50 20", "click");
        Assert.True(Steps.Drew("button \"The Port isn't close.!\" 310,209"));
        // Away from the port the buy click does nothing: AtkPow stays 1 and Gold 100.
        Steps.Do("mouse 400 230", "click");
        Assert.Equal(1, Globals.AtkPow);
        Assert.Equal(100, Globals.Gold);
        Steps.Do("mouse 50 20", "click");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Steps.Drew("button \"Your Boat\""));

        Globals.Gold = 1000;
        Steps.Place(0f, 12f);
        Steps.Do("over port", "click", "over -", "mouse 400 230", "click");
        // At the port one purchase takes 400: 1000 becomes 600, AtkPow goes 1 to 2 and HPTotal to
        // 50.
        Assert.Equal(2, Globals.AtkPow);
        Assert.Equal(50, Globals.HPTotal);
        Assert.Equal(600, Globals.Gold);
        Assert.True(Steps.Drew("texture statMiddle 134.5,214"));
        Steps.Do("click", "click");
        // Two clicks raise AtkPow only once, for 400 more: 600 becomes 200.
        Assert.Equal(3, Globals.AtkPow);
        Assert.Equal(200, Globals.Gold);
        Globals.Spd = 20;
        // One frame is enough for Spd 20 to show as the maximum.
        Steps.Do("wait 0.04");
        Assert.True(Steps.Drew("label \"Maximum Value!\" 310,378"));

        Steps.Do("mouse 50 20", "click");
        // Leaving the shop clears Buy, and the boat sails again.
        Assert.False(Globals.Buy);
        Vector3 from = Steps.Of("boat").position;
        Steps.Do("over water", Steps.Aim(10f, 30f), "click", "wait 1");
        Assert.NotEqual(from, Steps.Of("boat").position);
    }

    [Fact]
    public void HudShowsHPGoldAndThePointerOfWhatIsUnderIt()
    {
        Steps.StartGame();
        Assert.True(Steps.Drew("label \"30/30\" 510,-26"));
        Assert.True(Steps.Drew("label \"100\" 505,12"));
        string[,] pointers = { { "water", "pointerNormal" }, { "land", "pointerDntNormal" }, { "item1", "pointerGrab" }, { "port", "pointerBuy" }, { "Enemy1", "pointerAtack" } };
        for (int i = 0; i < pointers.GetLength(0); i++)
        {
            Steps.Do("over " + pointers[i, 0]);
            Assert.True(Steps.Drew("texture " + pointers[i, 1]), pointers[i, 0]);
        }
    }

    [Fact]
    public void RetryAndPlayAgainResetTheGameAndLoadTheTitle()
    {
        Steps.StartGame();
        Globals.AtkPow = 5;
        Globals.Gold = 7;
        Globals.HPTotal = 70;
        // A lost game with raised stats; Retry must bring back the starting 1, 100 and 30.
        Globals.CurrHP = 0;
        Globals.gameOver = true;
        Globals.enemyName = "Enemy1";
        Globals.EnemyHP = 0;
        Steps.Do("mouse 260 190");
        Assert.True(Steps.Drew("button \"Retry\""));
        Steps.Do("click");
        Assert.Equal("title", Engine.loadedLevelName);
        Assert.Equal(1, Globals.AtkPow);
        Assert.Equal(100, Globals.Gold);
        Assert.Equal(30, Globals.CurrHP);
        Assert.False(Globals.gameOver);

        // Enemy1, sunk in the lost game, comes back whole in the new one.
        Steps.Do("click", "mouse 300 290", "click", "over Enemy1");
        Assert.True(Steps.Drew("label \"2/2\""));
        Globals.Finish = true;
        // Play Again! stands where Retry does, so the same pixel presses it.
        Steps.Do("mouse 260 190");
        Assert.True(Steps.Drew("button \"Play Again!\""));
        Steps.Do("click");
        Assert.Equal("title", Engine.loadedLevelName);
        Assert.False(Globals.Finish);
    }
}
