/*
 * Drives the trunk and level scripts through the scene that Program.BuildScene assembles, sending
 * Update and OnTriggerEnter2D just as the example does. Each test builds its own scene, but
 * GameObject keeps a static list of every object ever created, so objects from earlier tests
 * remain findable by name.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void UpdateTurnsTrunkBySpeedEachFrame()
    {
        var trunk = Program.BuildScene("").trunk;
        trunk.GetComponent<TrunkRotateController>().setSpeedRotate(3);
        trunk.SendMessage("Update");
        trunk.SendMessage("Update");
        // Two frames at speed 3 give -6, so each Update takes the speed away from the z angle.
        Assert.Equal(-6, trunk.transform.eulerAngles.z);
    }

    [Fact]
    public void HitCountsPlaysTrunkClipAndHidesItsSword()
    {
        var (_, trunk, swords) = Program.BuildScene("");
        Program.Hit(trunk);
        var audio = trunk.GetComponent<AudioSource>();
        Assert.Equal(1, trunk.GetComponent<TrunkController>().getCountDart());
        Assert.Equal("hit_trunk", audio.clip.name);
        Assert.True(audio.isPlaying);
        // One hit hides only the first sword, sword01, and leaves the other four active.
        Assert.Equal(new[] { false, true, true, true, true }, swords.Select(s => s.activeSelf));
    }

    [Fact]
    public void FifthHitPlaysLastClipAndSpawnsGreatThenLaterHitsDoNothing()
    {
        var (_, trunk, swords) = Program.BuildScene("");
        var controller = trunk.GetComponent<TrunkController>();
        var audio = trunk.GetComponent<AudioSource>();
        for (int i = 0; i < 5; i++)
        {
            Assert.False(controller.getIsGreat());
            Program.Hit(trunk);
        }
        Assert.Equal("hit_last", audio.clip.name);
        Assert.True(controller.getIsGreat());
        // Find returns the most recently created active match, so this test's own Great clone is
        // found even if an earlier test spawned one.
        Assert.Equal(new Vector3(0, 4), GameObject.Find("Great(Clone)").transform.position);
        audio.Stop();
        Program.Hit(trunk);
        Assert.Equal(6, controller.getCountDart());
        // Stopping the audio first shows that a sixth hit still counts but never starts the clip
        // again.
        Assert.False(audio.isPlaying);
        Assert.All(swords, s => Assert.False(s.activeSelf));
    }

    [Fact]
    public void GetCurrentLevelReadsLabelText()
    {
        Assert.Equal("Level 2", Program.BuildScene("Level 2").level.getCurrentLevel());
    }
}
