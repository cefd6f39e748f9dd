/*
 * Tests the behaviour-tree touch tasks and the MyPhysics2DTrigger and MyEventTrigger components,
 * using a LuaState of this class's own bound to the game's wrappers. The constructor sets up an
 * orthographic main camera at z -10 with a PhysicsRaycaster whose event mask starts at layer 0
 * only. That lets tests see a task widen the mask and then restore it. Clicks and drags are sent
 * straight to objects with ExecuteEvents, with no raycast. The Drag helper builds an
 * apple-and-basket scene running a TouchDrag2DAction. Dispose closes the LuaState before the base
 * teardown.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using LuaInterface;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Game.Tests
{
    /// <summary>Behaviour-tree touch tasks, event triggers and physics triggers.</summary>
    public class TouchTests : EngineTest
    {
        /// <summary>
        /// Used by these tests to reach trees and triggers the way Lua code would; the class never
        /// calls StartGame, so binding happens here.
        /// </summary>
        readonly LuaState lua = new LuaState();
        readonly PhysicsRaycaster raycaster;

        public TouchTests()
        {
            LuaBinder.Bind(lua);
            // Needed for Lua functions to become C# delegates, as the OnBehaviorEnd and
            // AddListener calls below require.
            DelegateFactory.Init();
            GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
            cam.transform.position = new Vector3(0, 0, -10);
            cam.AddComponent<Camera>().orthographic = true;
            raycaster = cam.AddComponent<PhysicsRaycaster>();
            // Mask 1 is layer 0 alone; a running touch task adds its own layer to it.
            raycaster.eventMask = 1;
        }

        public override void Dispose()
        {
            lua.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Returns whether any click handler took the event, which turns false once the task has
        /// removed its own.
        /// </summary>
        static bool Click(GameObject go) { return ExecuteEvents.Execute(go, new PointerEventData { pointerPress = go }, ExecuteEvents.pointerClickHandler); }

        [Theory]
        [InlineData(typeof(Touch2DAction))]
        [InlineData(typeof(Touch3DAction))]
        public void ABehaviorRunningATouchActionSucceedsOnAClickPutsBackTheLayerMaskAndColliderAndWaitsAgainWhenRerun(System.Type action)
        {
            // The button starts on layer 0 with its collider off, so the checks after the first
            // Step show the task itself moved it to layer 4 and enabled the collider.
            GameObject button = new GameObject("button") { layer = 0 };
            Collider collider = button.AddComponent<Collider>();
            collider.enabled = false;
            Behavior tree = new GameObject("tree").AddComponent<Behavior>();
            // dynamic lets one test body set the same fields on either action type.
            dynamic task = System.Activator.CreateInstance(action);
            // clickTran names the shared variable button rather than holding a value, so the tree
            // resolves it from the variable set below.
            task.clickTran = new SharedTransform { Name = "button", IsShared = true };
            task.layer = (SharedInt)4;
            tree.GetBehaviorSource().Tasks.Add(task);
            tree.SetVariable("button", new SharedTransform());
            lua["tree"] = tree;
            lua["button"] = button.transform;
            // Sets the variable from Lua and adds an end handler there, which also checks that
            // OnBehaviorEnd reaches Lua with the owning Behavior.
            lua.DoString(@"
                tree:SetVariableValue('button', button)
                tree.OnBehaviorEnd = tree.OnBehaviorEnd + function(b) ended = b:GetOwnerName() end", "tree");
            Engine.Step();

            Assert.Equal(4, button.layer);
            // 1 | 1 << 4 is 17: layer 0 is kept and layer 4 is added.
            Assert.Equal(1 | 1 << 4, raycaster.eventMask.value);
            Assert.True(collider.enabled);
            // Half a second without a click leaves the task running.
            Engine.RunFor(0.5f);
            Assert.Equal(TaskStatus.Running, tree.ExecutionStatus);

            Assert.True(Click(button));
            Engine.Step();
            Assert.Equal(TaskStatus.Success, tree.ExecutionStatus);
            Assert.Equal("tree", lua.DoString<string>("return ended", "ended"));
            // After success the layer, mask and collider are back as the test set them, and a
            // further click finds no handler.
            Assert.Equal(0, button.layer);
            Assert.Equal(1, raycaster.eventMask.value);
            Assert.False(collider.enabled);
            Assert.False(Click(button));

            // Re-enabling restarts the tree; the task sets everything up again and waits for
            // another click.
            tree.EnableBehavior();
            Engine.Step();
            Assert.Equal(TaskStatus.Running, tree.ExecutionStatus);
            Assert.True(Click(button));
            Engine.Step();
            Assert.Equal(TaskStatus.Success, tree.ExecutionStatus);
        }

        /// <summary>An apple at the origin to drag onto a basket 3 units to the right, with a TouchDrag2DAction running.</summary>
        sealed class Drag
        {
            public readonly GameObject apple = new GameObject("apple"), basket = new GameObject("basket");
            public readonly Collider2D basketCollider;
            public readonly TouchDrag2DAction task;
            public readonly Behavior tree = new GameObject("tree").AddComponent<Behavior>();

            public Drag()
            {
                // Fruit is the sorting layer the drag must restore when the apple is let go away
                // from the basket.
                apple.AddComponent<SpriteRenderer>().sortingLayerName = "Fruit";
                apple.AddComponent<Collider2D>();
                basket.transform.position = new Vector3(3, 0, 0);
                basketCollider = basket.AddComponent<Collider2D>();
                // The basket collider starts off so the test can see the task turn it on.
                basketCollider.enabled = false;
                // Three different clips stand for pick-up, lay-down and wrong drop, so Playing can
                // tell which one the task played.
                task = new TouchDrag2DAction
                {
                    dragTran = apple.transform, targetTran = basket.transform, layer = 4,
                    drawUpClip = Resources.Load<AudioClip>("Sounds/CaoZuo/PiPei"), layDown = Resources.Load<AudioClip>("Sounds/home_hehehe"),
                    wrong = Resources.Load<AudioClip>("Sounds/livingroommusic"),
                };
                tree.GetBehaviorSource().Tasks.Add(task);
                // One Step starts the tree, so the task is running before any event arrives.
                Engine.Step();
            }

            bool Send<T>(ExecuteEvents.EventFunction<T> handler, Vector2 delta) where T : IEventSystemHandler
            {
                // pointerPress is the apple, and delta is the pointer movement in pixels.
                return ExecuteEvents.Execute(apple, new PointerEventData { pointerPress = apple, delta = delta }, handler);
            }

            /// <summary>Presses the apple and moves it by the delta in pixels.</summary>
            public void Move(Vector2 delta)
            {
                // Beginning a drag moves the apple onto the Drag sorting layer.
                Assert.True(Send(ExecuteEvents.beginDragHandler, Vector2.zero));
                Assert.Equal("Drag", apple.GetComponent<SpriteRenderer>().sortingLayerName);
                Assert.True(Send(ExecuteEvents.dragHandler, delta));
            }

            /// <summary>
            /// True only while an end-drag handler is still on the apple; after success the task
            /// has removed it.
            /// </summary>
            public bool Release() { return Send(ExecuteEvents.endDragHandler, Vector2.zero); }

            public static bool Playing(AudioClip clip)
            {
                // Compares clip references, not names.
                return System.Array.Exists(Object.FindObjectsOfType<AudioSource>(), s => s.clip == clip && s.isPlaying);
            }
        }

        [Fact]
        public void TouchDrag2DActionSucceedsWhenTheDragReachesTheTargetAndPlaysTheLayDownClip()
        {
            Drag drag = new Drag();
            Assert.True(drag.basketCollider.enabled);
            // The task makes the apple's collider a trigger and gives it a kinematic Rigidbody2D.
            Assert.True(drag.apple.GetComponent<Collider2D>().isTrigger);
            Assert.Equal(RigidbodyType2D.Kinematic, drag.apple.GetComponent<Rigidbody2D>().bodyType);

            // 1080 / 10 * 3 = 324 pixels moves the apple 3 world units, which is 108 pixels per
            // unit, and lands it on the basket at x 3.
            drag.Move(new Vector2(1080 / 10f * 3, 0));
            Assert.True(Drag.Playing(drag.task.drawUpClip));
            Assert.True(drag.task.isDrag.Value);
            Assert.True(Vector3.Distance(new Vector3(3, 0, 0), drag.apple.transform.position) < 1e-3f);
            // The trigger contact is sent as a message instead of waiting for physics.
            drag.apple.SendMessage("OnTriggerEnter2D", drag.basketCollider);
            Engine.Step();

            Assert.Equal(TaskStatus.Success, drag.tree.ExecutionStatus);
            Assert.True(Drag.Playing(drag.task.layDown));
            // Success returns the apple to layer 0 and turns the basket collider off; releasing
            // then finds no handler and leaves the apple where it was dropped.
            Assert.Equal(0, drag.apple.layer);
            Assert.False(drag.basketCollider.enabled);
            Assert.False(drag.Release());
            Assert.True(Vector3.Distance(new Vector3(3, 0, 0), drag.apple.transform.position) < 1e-3f);
        }

        [Fact]
        public void TouchDrag2DActionPutsTheObjectBackAndPlaysTheWrongClipWhenLetGoElsewhere()
        {
            Drag drag = new Drag();
            // A move of (100, 50) pixels stops well short of the basket.
            drag.Move(new Vector2(100, 50));
            Assert.NotEqual(Vector3.zero, drag.apple.transform.position);
            // Releasing away from the target snaps the apple to the origin, restores Fruit, clears
            // isDrag and plays the wrong clip. The task keeps running with the apple on layer 4.
            Assert.True(drag.Release());
            Engine.Step();

            Assert.Equal(Vector3.zero, drag.apple.transform.position);
            Assert.Equal("Fruit", drag.apple.GetComponent<SpriteRenderer>().sortingLayerName);
            Assert.False(drag.task.isDrag.Value);
            Assert.True(Drag.Playing(drag.task.wrong));
            Assert.False(Drag.Playing(drag.task.layDown));
            Assert.Equal(TaskStatus.Running, drag.tree.ExecutionStatus);
            Assert.Equal(4, drag.apple.layer);

            // Ended, the task leaves no handler behind for the next task on the same object.
            drag.tree.DisableBehavior();
            // A new task on the same apple with no clips set; the release below restoring Fruit
            // shows this task alone handled the drag.
            Behavior next = new GameObject("next").AddComponent<Behavior>();
            next.GetBehaviorSource().Tasks.Add(new TouchDrag2DAction { dragTran = drag.apple.transform, targetTran = drag.basket.transform, layer = 4 });
            Engine.Step();
            drag.Move(new Vector2(100, 50));
            Assert.True(drag.Release());
            Assert.Equal("Fruit", drag.apple.GetComponent<SpriteRenderer>().sortingLayerName);
        }

        [Fact]
        public void MyPhysics2DTriggerListenersAddedFromLuaGetEnterAndExitUntilRemoved()
        {
            // Listeners are added from Lua through the nested Physics2DTriggerType enum.
            MyPhysics2DTrigger trigger = new GameObject("ball").AddComponent<MyPhysics2DTrigger>();
            Collider2D wall = new GameObject("wall").AddComponent<Collider2D>();
            lua["trigger"] = trigger;
            lua.DoString(@"
                seen = ''
                local T = MyPhysics2DTrigger.Physics2DTriggerType
                trigger:AddListener(T.TriggerEnter, function(c) seen = seen .. 'enter ' .. tostring(c) .. ';' end)
                trigger:AddListener(T.TriggerExit, function(c) seen = seen .. 'exit;' end)", "listen");

            // OnTriggerEnter2D and OnTriggerExit2D are sent as messages in place of physics
            // contacts.
            trigger.SendMessage("OnTriggerEnter2D", wall);
            trigger.SendMessage("OnTriggerExit2D", wall);
            // Removing by type drops only the enter listener, so the second round adds just
            // "exit;".
            lua.DoString("trigger:RemoveListener(MyPhysics2DTrigger.Physics2DTriggerType.TriggerEnter)", "remove");
            trigger.SendMessage("OnTriggerEnter2D", wall);
            trigger.SendMessage("OnTriggerExit2D", wall);

            // The expected text relies on Lua's tostring of the collider matching its C# ToString.
            Assert.Equal("enter " + wall + ";exit;exit;", lua.DoString<string>("return seen", "seen"));
        }

        [Fact]
        public void MyEventTriggerFiresAnActionAddedTwiceOnceAndStopsWhenItOrAllAreRemoved()
        {
            GameObject go = new GameObject("card");
            MyEventTrigger trigger = go.AddComponent<MyEventTrigger>();
            List<string> calls = new List<string>();
            UnityEngine.Events.UnityAction<BaseEventData> once = d => calls.Add("once");
            // Listeners of one event type share a single entry, so four adds give two entries,
            // PointerClick and PointerDown; the same delegate added twice fires once per click.
            trigger.AddListener(EventTriggerType.PointerClick, once);
            trigger.AddListener(EventTriggerType.PointerClick, once);
            trigger.AddListener(EventTriggerType.PointerClick, d => calls.Add("other"));
            trigger.AddListener(EventTriggerType.PointerDown, d => calls.Add("down"));
            Assert.Equal(2, trigger.triggers.Count);

            Click(go);
            Assert.Equal(new[] { "once", "other" }, calls);
            // Removing the delegate leaves "other"; removing by type alone then drops the rest, so
            // the third click adds nothing while PointerDown still adds "down".
            trigger.RemoveListener(EventTriggerType.PointerClick, once);
            Click(go);
            Assert.Equal(new[] { "once", "other", "other" }, calls);
            trigger.RemoveListener(EventTriggerType.PointerClick);
            Click(go);
            ExecuteEvents.Execute(go, new PointerEventData(), ExecuteEvents.pointerDownHandler);
            Assert.Equal(new[] { "once", "other", "other", "down" }, calls);
        }
    }
}
