/*
 * Exercises the toolkit without the case framework. Each test builds a ControlSystem on its own
 * shown form with NewControlSystem and adds controls to its control overlay. It paints through
 * FormBlaster, reads pixels from the paint deck's offscreen bitmap with Pixel, and ends with
 * Close. The tests cover label wrapping, borders and change events, container painting, mouse
 * traps and the Player in instant and timed play, dragging stones onto a pad and cancelling a
 * drag, sensors, the semaphore, and hot refreshing.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using melriNo;
using Xunit;

namespace melriNo.Tests
{
    public class ToolkitTests
    {
        /// <summary>
        /// The form is shown and given the same 492 by 465 client area as the test program's form
        /// before the control system takes it.
        /// </summary>
        private static ControlSystem NewControlSystem()
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(492, 465);
            form.Show();
            ControlSystem controlSystem = new ControlSystem();
            controlSystem.Form = form;
            return controlSystem;
        }

        private static int Pixel(ControlSystem aControlSystem, int aX, int aY)
        {
            // Reads from the offscreen bitmap that FormBlaster paints into, not from the window,
            // and returns the color as an ARGB integer for comparison.
            return aControlSystem.PaintDeck.Offscreen.GetPixel(aX, aY).ToArgb();
        }

        private static void Close(ControlSystem aControlSystem)
        {
            // The control system's Form is set to null before the form is disposed, so it stops
            // referring to the form first.
            Form form = aControlSystem.Form;
            aControlSystem.Form = null;
            form.Dispose();
        }

        [Fact]
        public void CenterJustifiedLabelWrapsAndReachesTheOffscreenBitmap()
        {
            ControlSystem controlSystem = NewControlSystem();
            Label label = new Label();
            label.Parent = controlSystem.ControlOverlay;
            // With automatic width off and a width of 120, the long sentence must wrap onto more
            // than one line.
            label.AutoSize.Width = false;
            label.FillColor = System.Drawing.Color.White;
            label.Bounds.Location = new Point(20, 30);
            label.Bounds.Width = 120;
            label.Text = "I call our world Flatland, not because we call it so, but to make its nature clearer.";
            label.Justifier = new CenterJustifier();
            controlSystem.PaintDeck.FormBlaster.Paint();

            Assert.True(label.TextModel.Lines.Count > 1);
            // The label starts at (20, 30), so (22, 31) lies inside its white fill, while (19, 31)
            // is one pixel to the left of it.
            Assert.Equal(System.Drawing.Color.White.ToArgb(), Pixel(controlSystem, 22, 31));
            Assert.NotEqual(System.Drawing.Color.White.ToArgb(), Pixel(controlSystem, 19, 31));
            Close(controlSystem);
        }

        private class SettableJustifier : CenterJustifier
        {
            /// <summary>
            /// Exposes the protected TriggerChanged so the test can raise a justifier change on
            /// demand.
            /// </summary>
            public void Change() { TriggerChanged(); }
        }

        [Fact]
        public void LabelTakesItsBorderThicknessLineCountAndJustifierChanges()
        {
            ControlSystem controlSystem = NewControlSystem();
            Label label = new Label();
            label.Parent = controlSystem.ControlOverlay;
            label.Bounds.Location = new Point(20, 30);
            SolidBorder border = new SolidBorder(System.Drawing.Color.Blue);
            border.Thickness = 3;
            label.Border = border;
            label.Text = "Flatland\u00A0is";
            controlSystem.PaintDeck.FormBlaster.Paint();
            // (21, 31) is one pixel in from the label's (20, 30) corner, inside the 3-pixel blue
            // border.
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Pixel(controlSystem, 21, 31));
            // Measuring a no-break space must not fail and must give a non-negative width.
            Assert.True(PlainText.TextRuler.MeasureCharacter('\u00A0', label.Font).Width >= 0);

            label.Justifier = new SettableJustifier();
            int changes = 0;
            // Subscribing after the justifier is assigned counts only the change raised next; the
            // justifier's own event must reach the label's justifier property exactly once.
            label.State[typeof(TextJustifierProperty)].AfterChanged += delegate { changes++; };
            ((SettableJustifier)label.Justifier).Change();
            Assert.Equal(1, changes);

            Label detached = new Label();
            detached.LineCount = 2;
            // A label with no parent still gets a positive height from its line count.
            Assert.True(detached.Bounds.Height > 0);
            Close(controlSystem);
        }

        /// <summary>
        /// Adds a red container at (30, 40), with yellow as its hot fill, to the overlay and paints
        /// it.
        /// </summary>
        private static Container NewRedContainer(ControlSystem aControlSystem)
        {
            Container container = new Container();
            container.Bounds.Location = new Point(30, 40);
            container.FillColor = System.Drawing.Color.Red;
            container.HotFillColor = System.Drawing.Color.Yellow;
            container.Parent = aControlSystem.ControlOverlay;
            aControlSystem.PaintDeck.FormBlaster.Paint();
            return container;
        }

        [Fact]
        public void ContainerIsDrawnWithItsFillColorAtItsPlace()
        {
            ControlSystem controlSystem = NewControlSystem();
            NewRedContainer(controlSystem);

            // The four probes show that the container covers 100 by 100 pixels: red at (30, 40)
            // and (129, 139), but not at (29, 40) or (130, 140).
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), Pixel(controlSystem, 30, 40));
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), Pixel(controlSystem, 129, 139));
            Assert.NotEqual(System.Drawing.Color.Red.ToArgb(), Pixel(controlSystem, 29, 40));
            Assert.NotEqual(System.Drawing.Color.Red.ToArgb(), Pixel(controlSystem, 130, 140));
            Close(controlSystem);
        }

        private class RecordingTrap : MouseTrap
        {
            /// <summary>
            /// Each handled mouse call, as text, in the order received.
            /// </summary>
            public List<string> Calls = new List<string>();

            public RecordingTrap(Control aControl) : base(aControl)
            {
            }

            public override void Move(int aX, int aY) { Calls.Add("Move " + aX + "," + aY); }
            /// <summary>
            /// Capture is set on each press and cleared on its release; the expected calls include
            /// the move and the release at (200, 200) that happen while it is set.
            /// </summary>
            public override void LeftButtonDown(int aX, int aY) { Calls.Add("LeftDown " + aX + "," + aY); SetCaptured(true); }
            public override void LeftButtonUp(int aX, int aY) { Calls.Add("LeftUp " + aX + "," + aY); SetCaptured(false); }
            public override void RightButtonDown(int aX, int aY) { Calls.Add("RightDown " + aX + "," + aY); SetCaptured(true); }
            public override void RightButtonUp(int aX, int aY) { Calls.Add("RightUp " + aX + "," + aY); SetCaptured(false); }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void PlayerPlaysInstructionsToTheControlsUnderTheMouse(bool aInstantly)
        {
            ControlSystem controlSystem = NewControlSystem();
            Container container = new Container();
            container.Parent = controlSystem.ControlOverlay;
            RecordingTrap trap = new RecordingTrap(container);
            controlSystem.Mouse.AddTrap(trap);
            List<string> events = new List<string>();
            Player player = controlSystem.Player;
            player.Started += delegate { events.Add("Started"); };
            player.InstructionStarted += delegate (Player aPlayer, Instruction aInstruction) { events.Add("+" + aInstruction.GetType().Name); };
            player.InstructionCompleted += delegate (Player aPlayer, Instruction aInstruction) { events.Add("-" + aInstruction.GetType().Name); };
            player.Completed += delegate { events.Add("Completed"); };
            InstructionCollection instructions = new InstructionCollection();
            instructions.Add(new MouseMoveInstruction(20, 20));
            // Each click instruction is expected to reach the trap as a press followed by a
            // release at the same point.
            instructions.Add(new LeftMouseClickInstruction(20, 20));
            instructions.Add(new RightMouseClickInstruction(21, 21));
            instructions.Add(new LeftMouseDownInstruction(30, 30));
            instructions.Add(new MouseMoveInstruction(200, 200));
            instructions.Add(new LeftMouseUpInstruction(200, 200));

            // Both paths must give the same trap calls and events. InstantPlay takes the whole
            // collection in one call, while the timed path queues each instruction, starts Play at
            // speed 5 and waits in Block until play ends.
            if (aInstantly)
            {
                player.InstantPlay(instructions);
            }
            else
            {
                player.Speed = 5;
                foreach (Instruction instruction in instructions)
                {
                    player.Add(instruction);
                }
                player.Play();
                player.Block();
            }

            Assert.Equal(new[] { "Move 20,20", "LeftDown 20,20", "LeftUp 20,20", "RightDown 21,21", "RightUp 21,21",
                "LeftDown 30,30", "Move 200,200", "LeftUp 200,200" }, trap.Calls);
            // Started comes first and Completed last, with each instruction's start and completion
            // events around it, in order.
            Assert.Equal(new[] { "Started", "+MouseMoveInstruction", "-MouseMoveInstruction",
                "+LeftMouseClickInstruction", "-LeftMouseClickInstruction", "+RightMouseClickInstruction", "-RightMouseClickInstruction",
                "+LeftMouseDownInstruction", "-LeftMouseDownInstruction", "+MouseMoveInstruction", "-MouseMoveInstruction",
                "+LeftMouseUpInstruction", "-LeftMouseUpInstruction", "Completed" }, events);
            Assert.False(player.Playing);
            Close(controlSystem);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FailingInstructionEndsPlayAndTheNextPlayIsTimed(bool aInstantly)
        {
            ControlSystem controlSystem = NewControlSystem();
            Player player = controlSystem.Player;
            player.Speed = 5;
            int completed = 0;
            player.Completed += delegate { completed++; };
            // The callback throws when played, so the play ends without any completion.
            CallbackInstruction failing = new CallbackInstruction(delegate { throw new System.InvalidOperationException("failed"); });

            if (aInstantly)
            {
                // Played instantly, the exception comes out of InstantPlay itself, and Clear is
                // called before the second play.
                Assert.Throws<System.InvalidOperationException>(() => player.InstantPlay(failing));
                player.Clear();
            }
            else
            {
                player.Add(failing);
                player.Play();
                // Played timed, the exception surfaces while the message loop runs, so DoEvents is
                // pumped inside a catch until play stops or five seconds pass.
                System.DateTime deadline = System.DateTime.Now.AddSeconds(5);
                while (player.Playing && System.DateTime.Now < deadline)
                {
                    try { Application.DoEvents(); } catch (System.InvalidOperationException) { }
                }
            }
            Assert.False(player.Playing);
            // A failed play must not raise Completed.
            Assert.Equal(0, completed);

            bool played = false;
            player.Add(new CallbackInstruction(delegate { played = true; }));
            player.Play();
            // Play returns before the instruction has run. Block waits for it, after which
            // Completed has been raised once, so the failure left the player able to play again.
            Assert.False(played);
            player.Block();
            Assert.True(played);
            Assert.Equal(1, completed);
            Close(controlSystem);
        }

        /// <summary>
        /// Builds a 100 by 100 stone at (10, 10) with a move drag bot registered, so a left drag on
        /// it moves it.
        /// </summary>
        private static Stone NewDraggableStone(ControlSystem aControlSystem, System.Drawing.Color aFill, System.Drawing.Color aHotFill)
        {
            Stone stone = new Stone();
            stone.Bounds.Left = 10;
            stone.Bounds.Top = 10;
            stone.Bounds.Width = 100;
            stone.Bounds.Height = 100;
            stone.FillColor = aFill;
            stone.HotFillColor = aHotFill;
            aControlSystem.ControlOverlay.Children.Add(stone);
            aControlSystem.DragManifest.AddDragBot(new MoveDragBot(stone));
            return stone;
        }

        [Fact]
        public void StoneDraggedOntoAPadLandsInIt()
        {
            System.Drawing.Color blue = System.Drawing.Color.Blue, navy = System.Drawing.Color.Navy;
            System.Drawing.Color red = System.Drawing.Color.Red, darkRed = System.Drawing.Color.DarkRed;
            ControlSystem controlSystem = NewControlSystem();
            StonePad pad = new StonePad();
            pad.Bounds.Left = 310;
            pad.Bounds.Top = 310;
            pad.Bounds.Width = 102;
            pad.Bounds.Height = 102;
            pad.BorderColor = red;
            pad.HotBorderColor = darkRed;
            controlSystem.ControlOverlay.Children.Add(pad);
            // The pad at (310, 310) is registered as the drop site for moved stones.
            controlSystem.DragManifest.AddDropSite(new MoveDropSite(pad));
            Container under = new Container();
            under.Bounds.Location = new Point(60, 60);
            under.FillColor = System.Drawing.Color.Green;
            controlSystem.ControlOverlay.Children.Add(under);
            Stone stone = NewDraggableStone(controlSystem, blue, navy);
            controlSystem.PaintDeck.FormBlaster.Paint();
            Assert.Equal(blue.ToArgb(), Pixel(controlSystem, 50, 50));
            // (350, 310) lies on the pad's top edge, showing its red border.
            Assert.Equal(red.ToArgb(), Pixel(controlSystem, 350, 310));

            // A press with no move before it.
            controlSystem.Mouse.LeftButtonDown(50, 50);
            controlSystem.Mouse.Move(100, 100);
            // The drag moved the stone by (50, 50) to (60, 60): (105, 105) is now covered, and
            // (15, 15), where it was, is not.
            Assert.Equal(blue.ToArgb(), Pixel(controlSystem, 105, 105));
            Assert.NotEqual(blue.ToArgb(), Pixel(controlSystem, 15, 15));
            controlSystem.Mouse.Move(355, 355);
            Assert.True(pad.Hot);
            // Over the pad, the pad turns hot and its border shows dark red, while the dragged
            // stone is still drawn at (320, 320).
            Assert.Equal(blue.ToArgb(), Pixel(controlSystem, 320, 320));
            Assert.Equal(darkRed.ToArgb(), Pixel(controlSystem, 350, 310));
            controlSystem.Mouse.LeftButtonUp(355, 355);

            Assert.False(pad.Hot);
            // The stone lands one pixel inside the pad's (310, 310) corner, at 311, not at the
            // 305-pixel drag offset from (10, 10); its 100 pixels then fit inside the 102-pixel
            // pad with one to spare on each side.
            Assert.Equal(311, stone.Bounds.Left);
            Assert.Equal(311, stone.Bounds.Top);
            Assert.True(stone.Hot);
            // With the mouse still at (355, 355) the stone is hot and drawn navy, while the pad
            // border is red again.
            Assert.Equal(navy.ToArgb(), Pixel(controlSystem, 312, 312));
            Assert.Equal(red.ToArgb(), Pixel(controlSystem, 350, 310));
            // (70, 70) shows the green container again once the stone has gone; (20, 20), outside
            // the container, is not green.
            Assert.Equal(System.Drawing.Color.Green.ToArgb(), Pixel(controlSystem, 70, 70));
            Assert.NotEqual(System.Drawing.Color.Green.ToArgb(), Pixel(controlSystem, 20, 20));
            controlSystem.Mouse.Move(200, 200);
            Assert.False(stone.Hot);
            controlSystem.Mouse.LeftButtonDown(360, 360);
            controlSystem.Mouse.LeftButtonUp(360, 360);
            Close(controlSystem);
        }

        [Fact]
        public void CancelledDragPutsTheStoneBackUnderWhatCoversIt()
        {
            ControlSystem controlSystem = NewControlSystem();
            Stone stone = NewDraggableStone(controlSystem, System.Drawing.Color.Blue, System.Drawing.Color.Blue);
            Container cover = new Container();
            cover.Bounds.Location = new Point(90, 90);
            cover.FillColor = System.Drawing.Color.Red;
            controlSystem.ControlOverlay.Children.Add(cover);
            controlSystem.PaintDeck.FormBlaster.Paint();

            controlSystem.Mouse.LeftButtonDown(50, 50);
            controlSystem.Mouse.Move(250, 250);
            // A right press and release in the middle of the left drag cancel it before the left
            // button comes up.
            controlSystem.Mouse.RightButtonDown(250, 250);
            controlSystem.Mouse.RightButtonUp(250, 250);
            controlSystem.Mouse.LeftButtonUp(250, 250);

            // The stone is back at left 10 and drawn at (50, 50), but the red cover, added after
            // it, still shows at (100, 100) where they overlap, and no drag snapshots remain.
            Assert.Equal(10, stone.Bounds.Left);
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), Pixel(controlSystem, 50, 50));
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), Pixel(controlSystem, 100, 100));
            Assert.Empty(controlSystem.PaintDeck.DragBlaster.SnapShots);
            Close(controlSystem);
        }

        [Fact]
        public void SensorCalledOnAgainInItsHandlerKeepsWatching()
        {
            ControlSystem controlSystem = NewControlSystem();
            Container container = NewRedContainer(controlSystem);
            JigSensor sensor = new JigSensor(((IChildren)controlSystem.ControlOverlay).Children.Controls, container.Bounds);
            int changes = 0;
            // The handler calls On again with the same bounds, yet both Hot changes must still
            // reach it, giving 2.
            sensor.Changed += delegate { changes++; sensor.On(container.Bounds); };

            container.Hot = true;
            container.Hot = false;

            Assert.Equal(2, changes);
            Close(controlSystem);
        }

        [Fact]
        public void SemaphoreResetWakesAWaiter()
        {
            Semaphore semaphore = new Semaphore(0);
            // The waiter thread blocks in P on a count of 0, and Reset(1) must release it within
            // the two-second Join.
            System.Threading.Thread waiter = new System.Threading.Thread(semaphore.P);
            waiter.Start();
            System.Threading.Thread.Sleep(100);

            semaphore.Reset(1);

            Assert.True(waiter.Join(2000));
        }

        [Fact]
        public void HotRefresherRepaintsAContainerOnceACrossing()
        {
            ControlSystem controlSystem = NewControlSystem();
            Container container = NewRedContainer(controlSystem);
            new HotRefresher(controlSystem, container);
            int changes = 0;
            ((HotProperty)container.State[typeof(HotProperty)]).AfterChanged += delegate { changes++; };

            controlSystem.Mouse.Move(50, 50);
            // Two moves inside the container, which spans (30, 40) to (129, 139), make it hot
            // once; the second move raises no further change.
            controlSystem.Mouse.Move(60, 60);
            Assert.True(container.Hot);
            Assert.Equal(1, changes);
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), Pixel(controlSystem, 30, 40));

            // Leaving to (200, 200) clears Hot, which is the second change, and the repaint
            // restores the red fill.
            controlSystem.Mouse.Move(200, 200);
            Assert.False(container.Hot);
            Assert.Equal(2, changes);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), Pixel(controlSystem, 30, 40));
            Close(controlSystem);
        }
    }
}
