/*
 * Exercises the event providers that SuiteObject.Events creates for each _X_Event interface,
 * acting as both the subscribing program and the raising suite. Each test adds handlers through a
 * provider, raises events with SuiteObject.Raise, which calls every sink advised at that source
 * interface's connection point, and checks what the handlers saw or what came back through ref
 * parameters. Other tests read AdvisedSinks and PointReferenced to follow how adds and removes
 * advise and unadvise sinks, and whether a wrapper still holds the point, whose count starts at
 * one for the point's own reference.
 */
namespace Office.Tests
{
    using System;
    using System.Collections.Generic;
    using Office.Stubs;
    using Xunit;

    public class EventProviderTests
    {
        [Fact]
        public void ComboBoxChangeReachesTheHandlerUntilRemoved()
        {
            // Two separate objects each get the same handler; raising on second and then on first
            // makes the list record raise order, so the expected contents are second, first.
            SuiteObject first = new SuiteObject(), second = new SuiteObject();
            List<CommandBarComboBox> changed = new List<CommandBarComboBox>();
            _CommandBarComboBoxEvents_ChangeEventHandler handler = changed.Add;
            first.Events<_CommandBarComboBoxEvents_Event>().add_Change(handler);
            second.Events<_CommandBarComboBoxEvents_Event>().add_Change(handler);

            second.Raise<_CommandBarComboBoxEvents>(sink => sink.Change(second));
            first.Raise<_CommandBarComboBoxEvents>(sink => sink.Change(first));
            // Events returns the provider cached for the object and type, so these removes reach
            // the same providers that took the adds; the raise after them must leave the list at
            // two entries.
            first.Events<_CommandBarComboBoxEvents_Event>().remove_Change(handler);
            second.Events<_CommandBarComboBoxEvents_Event>().remove_Change(handler);
            first.Raise<_CommandBarComboBoxEvents>(sink => sink.Change(first));

            Assert.Equal(new CommandBarComboBox[] { second, first }, changed);
        }

        [Fact]
        public void ButtonClickHandsCancelDefaultBackToTheSuite()
        {
            SuiteObject button = new SuiteObject();
            CommandBarButton clicked = null;
            // The handler writes true into CancelDefault, and the raise below passes the local
            // cancel by ref, so the true is expected to come back to the caller.
            button.Events<_CommandBarButtonEvents_Event>().add_Click((CommandBarButton Ctrl, ref bool CancelDefault) => { clicked = Ctrl; CancelDefault = true; });

            bool cancel = false;
            button.Raise<_CommandBarButtonEvents>(sink => sink.Click(button, ref cancel));

            Assert.Same(button, clicked);
            Assert.True(cancel);
        }

        [Fact]
        public void EachNodeEventReachesOnlyItsOwnHandler()
        {
            // a, b and c serve only as distinct node arguments; each handler compares them by
            // reference to show every argument arrived in its own slot.
            SuiteObject part = new SuiteObject(), a = new SuiteObject(), b = new SuiteObject(), c = new SuiteObject();
            _CustomXMLPartEvents_Event events = part.Events<_CustomXMLPartEvents_Event>();
            List<string> calls = new List<string>();
            events.add_NodeAfterInsert((NewNode, InUndoRedo) => calls.Add("insert " + (NewNode == a) + " " + InUndoRedo));
            events.add_NodeAfterDelete((OldNode, OldParentNode, OldNextSibling, InUndoRedo) => calls.Add("delete " + (OldNode == a && OldParentNode == b && OldNextSibling == c) + " " + InUndoRedo));
            events.add_NodeAfterReplace((OldNode, NewNode, InUndoRedo) => calls.Add("replace " + (OldNode == a && NewNode == b) + " " + InUndoRedo));

            part.Raise<_CustomXMLPartEvents>(sink => sink.NodeAfterInsert(a, true));
            part.Raise<_CustomXMLPartEvents>(sink => sink.NodeAfterDelete(a, b, c, false));
            part.Raise<_CustomXMLPartEvents>(sink => sink.NodeAfterReplace(a, b, true));

            // One entry per raise means each handler ran only for its own event, with InUndoRedo
            // passed through unchanged (true, false, true).
            Assert.Equal(new[] { "insert True True", "delete True False", "replace True True" }, calls);
        }

        [Fact]
        public void EachPartEventReachesOnlyItsOwnHandlerAndTheLastRemoveReleases()
        {
            SuiteObject parts = new SuiteObject(), part = new SuiteObject();
            _CustomXMLPartsEvents_Event events = parts.Events<_CustomXMLPartsEvents_Event>();
            List<string> calls = new List<string>();
            _CustomXMLPartsEvents_PartAfterAddEventHandler added = NewPart => calls.Add("add " + (NewPart == part));
            _CustomXMLPartsEvents_PartBeforeDeleteEventHandler deleting = OldPart => calls.Add("delete " + (OldPart == part));
            _CustomXMLPartsEvents_PartAfterLoadEventHandler loaded = Part => calls.Add("load " + (Part == part));
            events.add_PartAfterAdd(added);
            events.add_PartBeforeDelete(deleting);
            events.add_PartAfterLoad(loaded);

            parts.Raise<_CustomXMLPartsEvents>(sink => sink.PartAfterAdd(part));
            parts.Raise<_CustomXMLPartsEvents>(sink => sink.PartBeforeDelete(part));
            parts.Raise<_CustomXMLPartsEvents>(sink => sink.PartAfterLoad(part));
            Assert.Equal(new[] { "add True", "delete True", "load True" }, calls);

            events.remove_PartAfterAdd(added);
            events.remove_PartBeforeDelete(deleting);
            // Two of three handlers are gone but the PartAfterLoad sink remains, so the point's
            // count is still above its own one.
            Assert.True(parts.PointReferenced<_CustomXMLPartsEvents>());
            events.remove_PartAfterLoad(loaded);
            // With the last handler removed, the provider is expected to have released its
            // reference, leaving the count at one.
            Assert.False(parts.PointReferenced<_CustomXMLPartsEvents>());
        }

        [Fact]
        public void CommandBarsOnUpdateReachesTheHandler()
        {
            SuiteObject bars = new SuiteObject();
            int updates = 0;
            bars.Events<_CommandBarsEvents_Event>().add_OnUpdate(() => updates += 1);

            // OnUpdate carries no arguments; one raise must give exactly one call.
            bars.Raise<_CommandBarsEvents>(sink => sink.OnUpdate());

            Assert.Equal(1, updates);
        }

        [Fact]
        public void DisposeUnadvisesEverySinkAndReleasesThePoint()
        {
            SuiteObject part = new SuiteObject();
            _CustomXMLPartEvents_Event events = part.Events<_CustomXMLPartEvents_Event>();
            int inserts = 0;
            events.add_NodeAfterInsert((NewNode, InUndoRedo) => inserts += 1);
            events.add_NodeAfterDelete((OldNode, OldParentNode, OldNextSibling, InUndoRedo) => { });
            events.add_NodeAfterReplace((OldNode, NewNode, InUndoRedo) => { });

            ((IDisposable)events).Dispose();
            // Dispose is expected to unadvise all three sinks at once and release the point, not
            // just drop one handler.
            Assert.Equal(0, part.AdvisedSinks<_CustomXMLPartEvents>());
            Assert.False(part.PointReferenced<_CustomXMLPartEvents>());

            // The provider stays usable after Dispose: a new add connects again, so the raise
            // reaches it and the point is held once more.
            events.add_NodeAfterInsert((NewNode, InUndoRedo) => inserts += 1);
            part.Raise<_CustomXMLPartEvents>(sink => sink.NodeAfterInsert(part, false));
            Assert.Equal(1, inserts);
            Assert.True(part.PointReferenced<_CustomXMLPartEvents>());
        }

        [Fact]
        public void EachAddedHandlerHasItsOwnSinkAndOneRemoveDropsOne()
        {
            SuiteObject combo = new SuiteObject();
            _CommandBarComboBoxEvents_Event events = combo.Events<_CommandBarComboBoxEvents_Event>();
            int calls = 0;
            _CommandBarComboBoxEvents_ChangeEventHandler handler = Ctrl => calls += 1;
            events.add_Change(handler);
            // Adding the same delegate twice is expected to advise two sinks, so one raise runs it
            // twice and calls reaches 2.
            events.add_Change(handler);
            combo.Raise<_CommandBarComboBoxEvents>(sink => sink.Change(combo));
            Assert.Equal(2, calls);

            // A single remove drops one of the two sinks; the next raise adds one call for a total
            // of 3, with one sink left advised.
            events.remove_Change(handler);
            combo.Raise<_CommandBarComboBoxEvents>(sink => sink.Change(combo));
            Assert.Equal(3, calls);
            Assert.Equal(1, combo.AdvisedSinks<_CommandBarComboBoxEvents>());
        }

        [Fact]
        public void LastRemoveReleasesThePointAndTheNextAddConnectsAgain()
        {
            SuiteObject button = new SuiteObject();
            _CommandBarButtonEvents_Event events = button.Events<_CommandBarButtonEvents_Event>();
            int clicks = 0;
            _CommandBarButtonEvents_ClickEventHandler handler = (CommandBarButton Ctrl, ref bool CancelDefault) => clicks += 1;
            events.add_Click(handler);
            Assert.True(button.PointReferenced<_CommandBarButtonEvents>());

            events.remove_Click(handler);
            // Removing the only handler releases the point, so the count is back to the point's
            // own one.
            Assert.False(button.PointReferenced<_CommandBarButtonEvents>());

            // Adding after the last remove must reconnect: the raise reaches the handler and the
            // point is held again.
            events.add_Click(handler);
            bool cancel = false;
            button.Raise<_CommandBarButtonEvents>(sink => sink.Click(button, ref cancel));
            Assert.Equal(1, clicks);
            Assert.True(button.PointReferenced<_CommandBarButtonEvents>());
        }

        [Fact]
        public void NodeEventsKeepThePointUntilTheLastSinkOfAnyKindGoes()
        {
            SuiteObject part = new SuiteObject();
            _CustomXMLPartEvents_Event events = part.Events<_CustomXMLPartEvents_Event>();
            _CustomXMLPartEvents_NodeAfterInsertEventHandler inserted = (NewNode, InUndoRedo) => { };
            _CustomXMLPartEvents_NodeAfterReplaceEventHandler replaced = (OldNode, NewNode, InUndoRedo) => { };
            events.add_NodeAfterInsert(inserted);
            events.add_NodeAfterReplace(replaced);

            // Insert and replace sinks share the single _CustomXMLPartEvents connection point,
            // found by that interface's GUID, so the point stays held until the replace handler
            // goes too.
            events.remove_NodeAfterInsert(inserted);
            Assert.True(part.PointReferenced<_CustomXMLPartEvents>());
            events.remove_NodeAfterReplace(replaced);
            Assert.False(part.PointReferenced<_CustomXMLPartEvents>());
        }

        [Fact]
        public void RemoveWithNoMatchOrBeforeAnyAddDoesNothing()
        {
            SuiteObject bars = new SuiteObject();
            _CommandBarsEvents_Event events = bars.Events<_CommandBarsEvents_Event>();
            // A remove before any add must neither throw nor take hold of the point.
            events.remove_OnUpdate(() => { });
            Assert.False(bars.PointReferenced<_CommandBarsEvents>());

            events.add_OnUpdate(() => { });
            // This lambda is a different delegate from the one added above, so the remove matches
            // nothing and the sink and the reference both stay.
            events.remove_OnUpdate(() => { });
            Assert.Equal(1, bars.AdvisedSinks<_CommandBarsEvents>());
            Assert.True(bars.PointReferenced<_CommandBarsEvents>());
        }

        [Fact]
        public void ProviderOverAnObjectThatIsNoContainerThrows()
        {
            // A plain object is no IConnectionPointContainer; Provider rethrows the constructor's
            // inner exception through ExceptionDispatchInfo, so the test sees InvalidCastException
            // rather than TargetInvocationException.
            Assert.Throws<InvalidCastException>(() => SuiteObject.Provider<_CommandBarsEvents_Event>(new object()));
        }
    }
}
