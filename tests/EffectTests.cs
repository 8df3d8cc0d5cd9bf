/*
 * Two xUnit tests start the game, put effect scripts on named objects, step play with Play.Run and
 * check positions, turns, scales, material keywords, sprite alphas and IK weights at set moments.
 * The first test stacks its spans after one setup frame, so its tween checks fall at about 0.4,
 * 1.2, 2.0, 5.0 and 7.0 seconds. The second checks at 0.6, 1.6 and 2.4 seconds, then steps single
 * 1/45 s frames. Both tests end by asserting Host.Errors is empty, so any error logged by the
 * scripts fails them.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EffectTests
{
    static T Effect<T>(string name, float x = 0, float y = 0) where T : Component, new()
    {
        T effect = Scenes.Add<T>(name);
        effect.transform.position = new Vector3(x, y, 0);
        return effect;
    }

    /// <summary>
    /// These helpers look the object up by name on every call and read local values, which equal
    /// the world position set by Effect only while the object has no parent.
    /// </summary>
    static Vector3 At(string name) { return Play.Find(name).transform.localPosition; }
    static Vector3 Turn(string name) { return Play.Find(name).transform.localEulerAngles; }
    static Vector3 Size(string name) { return Play.Find(name).transform.localScale; }

    [Fact]
    public void TweenedEffectsMoveTurnAndScaleWithTheirDelaySpeedEasingAndLoop()
    {
        Play.Start();
        PlayerPrefs.SetInt("levelCondiotions", 2);
        GameManager.Instance.showtag = true;
        Effect<ButtonEffect>("button");
        Effect<DownArrowEffect>("down", 0, 1);
        Effect<LeftArrowEffect>("left");
        Effect<LoopRotate>("dest");
        Effect<LoopRotate>("camPivot");
        Effect<LoopRotate>("spinner");
        Effect<Rotation>("wheel");
        Effect<ArrowEffect>("arrow");
        Effect<arrowPointLeft>("pointLeft");
        Effect<arrowPointRight>("pointRight");
        Effect<arroweffect2>("bob").y = 3;
        string[] axes = { "moveX", "moveY", "moveZ" };
        // Index i picks both the axis cast from 0, 1 or 2 and the move type, so moveX ping-pongs,
        // moveY loops and moveZ runs once after a 0.5 s delay, each over 4 units in 1 s.
        itweenMoveHandler.moveType[] moves = { itweenMoveHandler.moveType.pingpong, itweenMoveHandler.moveType.loop, itweenMoveHandler.moveType.linear };
        for (int i = 0; i < 3; i++)
        {
            itweenMoveHandler move = Effect<itweenMoveHandler>(axes[i]);
            move.objectAxis = (itweenMoveHandler.moveAixs)i;
            move.objectMoveType = moves[i];
            move.moveValues = new Vector3(4, 4, 4);
            move.timeValue = 1;
            move.delayValue = i == 2 ? 0.5f : 0;
        }
        itweenRotateHandler rotate = Effect<itweenRotateHandler>("rotateZ");
        rotate.objectAxis = itweenRotateHandler.rotateAixs.z;
        rotate.rotationValues = new Vector3(0, 0, 90);
        rotate.timeValue = 1;
        moveParking parking = Effect<moveParking>("parking");
        parking.yPos = 2;
        parking.time2Complete = 1;
        Scenes.Make("pointed");
        Effect<pointArrow>("pointer").name = "pointed";
        Scenes.Make("Stop 3D");
        Effect<rotateStop>("stopSign");
        Effect<scaleArrow>("scaled");
        Effect<scaleSalt>("salt3");
        Effect<scaleSalt>("salt2");
        Effect<scaleSalt>("salt1");
        // The five tags and destPoint start at zero scale, so the later checks for one and then
        // zero show them growing in and shrinking away.
        for (int i = 1; i <= 5; i++) Scenes.Make("tag" + i).transform.localScale = Vector3.zero;
        Effect<tagScrript>("tags");
        Scenes.Make("destPoint").transform.localScale = Vector3.zero;
        showDest dest = Effect<showDest>("destination");
        // ShowDest is called after one 1/45 s frame, and the spans that follow are counted from
        // that call.
        Play.Run(1 / 45f);
        dest.ShowDest();

        Play.Run(0.4f);
        Assert.Equal(0.810f, At("down").y, 2);
        Assert.Equal(0.190f, At("left").x, 2);
        Assert.Equal(3f, Turn("button").z, 0);
        // 36 is 0.4 of the 90-degree turn set to take 1 s.
        Assert.Equal(36f, Turn("rotateZ").z, 0);
        Assert.Equal(-7.5f, At("pointed").y, 1);
        Play.Run(0.8f);
        Assert.Equal(-1.495f, At("pointLeft").x, 2);
        Assert.Equal(1.475f, At("pointRight").x, 2);
        // About 1.2 s in, the ping-pong is 0.2 s on its way back, 4 − 0.8 = 3.2; the loop
        // restarted 0.2 s ago, 0.2 × 4 = 0.8; the delayed run is 0.7 s in, 2.8.
        Assert.Equal(3.2f, At("moveX").x, 2);
        Assert.Equal(0.8f, At("moveY").y, 2);
        Assert.Equal(2.8f, At("moveZ").z, 2);
        Assert.Equal(1.809f, At("parking").y, 2);
        Assert.Equal(120f, Turn("Stop 3D").y, 0);
        Assert.InRange(Size("scaled").x, -0.1f, 0.1f);
        Assert.InRange(Size("arrow").x, 0.979f, 1.001f);
        Play.Run(0.8f);
        Assert.Equal(120f, Turn("dest").y, 0);
        Assert.Equal(100f, Turn("camPivot").y, 0);
        Assert.Equal(200f, Turn("spinner").z, 0);
        Assert.Equal(325f, Turn("wheel").z, 0);
        Assert.Equal(2f, At("bob").y, 2);
        // By about 2.0 s the delayed move and the turn have finished and hold their end values, 4
        // and 90.
        Assert.Equal(4f, At("moveZ").z, 2);
        Assert.Equal(90f, Turn("rotateZ").z, 0);
        Assert.Equal(Vector3.one, Size("destPoint"));
        Assert.Equal(Vector3.one, Size("tag3"));
        Play.Run(3);
        Assert.Equal(Vector3.zero, Size("salt3"));
        Assert.Equal(new Vector3(.38f, .33f, .33f), Size("salt2"));
        Assert.Equal(Vector3.zero, Size("salt1"));
        Play.Run(2);
        Assert.Equal(Vector3.zero, Size("destPoint"));
        Assert.Equal(Vector3.zero, Size("tag5"));
        Assert.False(GameManager.Instance.firsttimetag);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void FrameEffectsBlinkGlowScrollSpinCrackAndHoldTheWheel()
    {
        Play.Start();
        tk2dSprite blink = null, fade = null;
        Renderer sky = null, road = null;
        AssignIk driver = null;
        Host.Build(() =>
        {
            blink = Scenes.Add<tk2dSprite>("blink");
            blink.gameObject.AddComponent<BlinkEffect>();
            fade = Scenes.Add<tk2dSprite>("fade");
            fade.gameObject.AddComponent<transparentEffect>();
            Scenes.Add<MeshRenderer>("glow").gameObject.AddComponent<matEmission>();
            foreach (string name in new[] { "collision", "partical1" }) Scenes.Add<ParticleSystem>(name).gameObject.AddComponent<Renderer>();
            sky = Scenes.Add<Renderer>("sky");
            // This 0.3 offset is the value the sky must show again once it is deactivated.
            sky.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0.3f, 0));
            sky.gameObject.AddComponent<bgScrollling>().speed = 0.5f;
            road = Scenes.Add<Renderer>("road");
            road.gameObject.AddComponent<repeattex>().scrollSpeed = 2;
            Effect<ScrollScript>("cloud");
            Effect<rotater>("fan").objAxis = rotater.objRotation.y;
            Effect<rotater>("fan2").objAxis = rotater.objRotation.z;
            Effect<destroySelf>("debris").timeTodestroy = 1;
            // Twenty crack particles exist so the trigger check below can see crackParticle5 start
            // while crackParticle6 stays stopped.
            for (int i = 1; i <= 20; i++) Scenes.Add<ParticleSystem>("crackParticle" + i);
            Effect<CollisionScript>("glass");
            driver = Scenes.Add<Animator>("driver").gameObject.AddComponent<AssignIk>();
            driver.player = driver.transform;
            driver.IKPoints = new AssignIk.IKPointsClass { rightHand = Scenes.Make("wheelRight").transform, leftHand = Scenes.Make("wheelLeft").transform };
            driver.IKPoints.rightHand.position = new Vector3(1, 2, 3);
        });
        // The glow material is fetched once, so the later checks see the same instance with
        // emission on at 0.6 s, off at 1.6 s and on again at 2.4 s.
        Material glow = Play.Find("glow").GetComponent<MeshRenderer>().materials[0];
        Play.Run(0.6f);
        Assert.True(glow.IsKeywordEnabled("_EMISSION"));
        Assert.Equal(-1.8f, At("cloud").x, 2);
        Assert.Equal(240f, Turn("fan").y, 1);
        Assert.Equal(120f, Turn("fan2").z, 1);
        // The road's expected offset is the negated scrollSpeed times the clock, −2 × Time.time.
        Assert.Equal(-2 * Time.time, road.material.GetTextureOffset("_MainTex").y, 3);
        Assert.Equal(50, Play.Find("collision").GetComponent<Renderer>().sortingOrder);
        Assert.True(Play.Find("partical1").GetComponent<ParticleSystem>().isPlaying);
        Play.Run(1);
        Assert.False(glow.IsKeywordEnabled("_EMISSION"));
        Assert.Equal(0f, fade.color.a);
        // destroySelf with timeTodestroy 1 has removed debris by 1.6 s, and the Find result is
        // tested as a bool.
        Assert.False(Play.Find("debris"));
        Play.Run(0.8f);
        Assert.Equal(1f, fade.color.a);
        Assert.True(glow.IsKeywordEnabled("_EMISSION"));
        // The expected offset is half the clock less one, so a clock reading of 2.4 gives 1.2 − 1
        // = 0.2.
        Assert.Equal(Time.time * 0.5f - 1, sky.sharedMaterial.GetTextureOffset("_MainTex").x, 3);
        sky.gameObject.SetActive(false);
        // Deactivating the sky must put back the 0.3 offset set before play.
        Assert.Equal(0.3f, sky.sharedMaterial.GetTextureOffset("_MainTex").x);
        HashSet<float> alphas = new HashSet<float>();
        // Ninety frames of 1/45 s cover 2 s of blinking, and the set must hold exactly the alphas
        // 1 and 0.5 with no value in between.
        for (int i = 0; i < 90; i++)
        {
            Play.Run(1 / 45f);
            alphas.Add(blink.color.a);
        }
        Assert.Equal(new HashSet<float> { 1, 0.5f }, alphas);

        GameObject crack = Scenes.Add<Collider2D>("crack2").gameObject;
        // The trigger is sent by hand with crack2's collider, so no physics step is needed; one
        // frame later the crack object must be gone.
        Play.Find("glass").SendMessage("OnTriggerEnter2D", crack.GetComponent<Collider2D>());
        Assert.True(Play.Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying);
        Assert.False(Play.Find("crackParticle6").GetComponent<ParticleSystem>().isPlaying);
        Play.Run(1 / 45f);
        Assert.False(crack);

        Animator body = driver.player.GetComponent<Animator>();
        // Each IK check steps one 1/45 s frame after the flag changes, so the weights read come
        // from that frame.
        driver.ikActive = true;
        Play.Run(1 / 45f);
        Assert.Equal(1f, body.GetIKPositionWeight(AvatarIKGoal.RightHand));
        Assert.Equal(new Vector3(1, 2, 3), body.GetIKPosition(AvatarIKGoal.RightHand));
        driver.ikActive = false;
        Play.Run(1 / 45f);
        Assert.Equal(0f, body.GetIKRotationWeight(AvatarIKGoal.RightHand));
        Assert.Equal(0f, body.GetIKPositionWeight(AvatarIKGoal.LeftHand));
        // With the Animator disabled, turning IK back on leaves the right-hand weight at the 0
        // left by the frame before.
        body.enabled = false;
        driver.ikActive = true;
        Play.Run(1 / 45f);
        Assert.Equal(0f, body.GetIKPositionWeight(AvatarIKGoal.RightHand));
        Assert.Empty(Host.Errors);
    }
}
