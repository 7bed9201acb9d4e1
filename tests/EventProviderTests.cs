namespace Tests
{
    using System.Collections.Generic;
    using ConceptComTimeSurvey;
    using Stubs;
    using WelraVan;
    using Xunit;

    public class EventProviderTests
    {
        // ChangeRilRight reaches a hooked handler, and no longer after -= or Dispose.
        [Fact]
        public void ChangeRilRightReachesHookedHandlerUntilUnhooked()
        {
            var component = new StandInComponent(typeof(__cptTimeSurveyQty));
            var events = component.Events<__cptTimeSurveyQty_Event>();
            int calls = 0;
            __cptTimeSurveyQty_ChangeRilRightEventHandler handler = () => calls++;

            events.ChangeRilRight += handler;
            component.Raise("ChangeRilRight");
            events.ChangeRilRight -= handler;
            component.Raise("ChangeRilRight");
            events.ChangeRilRight += handler;
            ((System.IDisposable)events).Dispose();
            component.Raise("ChangeRilRight");

            Assert.Equal(1, calls);
        }

        // Each dialog callback reaches only its own handler with its arguments, the ref
        // arguments come back to the component, -= unhooks one, and Dispose unhooks the rest.
        [Fact]
        public void DialogEventsReachTheirOwnHandlersAndReturnRefValues()
        {
            var component = new StandInComponent(typeof(__xnDialogs));
            var events = component.Events<__xnDialogs_Event>();
            var got = new List<string>();
            __xnDialogs_InitDialogEventHandler initDialog = hDlg => got.Add("InitDialog " + hDlg);
            events.WMCommand += (int hDlg, ref int wParam, ref int lParam) => { got.Add("WMCommand " + hDlg + " " + wParam + " " + lParam); wParam = 11; lParam = 12; };
            events.InitDialog += initDialog;
            events.FileChange += hDlg => got.Add("FileChange " + hDlg);
            events.FolderChange += hDlg => got.Add("FolderChange " + hDlg);
            events.DialogOK += (ref bool bCancel) => { got.Add("DialogOK " + bCancel); bCancel = true; };
            events.TypeChange += hDlg => got.Add("TypeChange " + hDlg);
            events.DialogClose += () => got.Add("DialogClose");

            var wmCommand = new object[] { 1, 2, 3 };
            component.Raise("WMCommand", wmCommand);
            component.Raise("InitDialog", 4);
            component.Raise("FileChange", 5);
            component.Raise("FolderChange", 6);
            var dialogOK = new object[] { false };
            component.Raise("DialogOK", dialogOK);
            component.Raise("TypeChange", 7);
            component.Raise("DialogClose");

            Assert.Equal(new[] { "WMCommand 1 2 3", "InitDialog 4", "FileChange 5", "FolderChange 6", "DialogOK False", "TypeChange 7", "DialogClose" }, got);
            Assert.Equal(new object[] { 1, 11, 12 }, wmCommand);
            Assert.Equal(new object[] { true }, dialogOK);

            events.InitDialog -= initDialog;
            component.Raise("InitDialog", 4);
            ((System.IDisposable)events).Dispose();
            component.Raise("WMCommand", 1, 2, 3);
            component.Raise("FileChange", 5);
            component.Raise("DialogOK", false);
            component.Raise("DialogClose");

            Assert.Equal(7, got.Count);
        }

        // OnTimer reaches every hooked handler until Dispose unadvises them all.
        [Fact]
        public void OnTimerReachesHookedHandlerUntilDisposed()
        {
            var component = new StandInComponent(typeof(__xnTimer));
            var events = component.Events<__xnTimer_Event>();
            int ticks = 0;
            events.OnTimer += () => ticks++;
            events.OnTimer += () => ticks += 10;

            component.Raise("OnTimer");
            ((System.IDisposable)events).Dispose();
            component.Raise("OnTimer");

            Assert.Equal(11, ticks);
        }

        // Each provider's own last-sink rule: -= of one of two sinks keeps the connection point,
        // -= of the last releases it, and a later += connects anew.
        [Fact]
        public void ChangeRilRightKeepsOtherSinkAndReconnectsAfterLast()
        {
            var component = new StandInComponent(typeof(__cptTimeSurveyQty));
            var events = component.Events<__cptTimeSurveyQty_Event>();
            var got = new List<string>();
            __cptTimeSurveyQty_ChangeRilRightEventHandler first = () => got.Add("first");
            __cptTimeSurveyQty_ChangeRilRightEventHandler second = () => got.Add("second");

            events.ChangeRilRight += first;
            events.ChangeRilRight += second;
            events.ChangeRilRight -= first;
            component.Raise("ChangeRilRight");
            events.ChangeRilRight -= second;
            events.ChangeRilRight += first;
            component.Raise("ChangeRilRight");

            Assert.Equal(new[] { "second", "first" }, got);
            Assert.Equal(2, component.Connections);
        }

        [Fact]
        public void DialogSinksOfOtherEventsKeepConnectionAndLastReconnects()
        {
            var component = new StandInComponent(typeof(__xnDialogs));
            var events = component.Events<__xnDialogs_Event>();
            var got = new List<string>();
            __xnDialogs_FileChangeEventHandler fileChange = hDlg => got.Add("FileChange " + hDlg);
            __xnDialogs_DialogCloseEventHandler dialogClose = () => got.Add("DialogClose");

            events.FileChange += fileChange;
            events.DialogClose += dialogClose;
            events.FileChange -= fileChange;
            component.Raise("FileChange", 1);
            component.Raise("DialogClose");
            events.DialogClose -= dialogClose;
            events.FileChange += fileChange;
            component.Raise("FileChange", 2);
            component.Raise("DialogClose");

            Assert.Equal(new[] { "DialogClose", "FileChange 2" }, got);
            Assert.Equal(2, component.Connections);
        }

        [Fact]
        public void OnTimerKeepsOtherSinkAndReconnectsAfterLast()
        {
            var component = new StandInComponent(typeof(__xnTimer));
            var events = component.Events<__xnTimer_Event>();
            var got = new List<string>();
            __xnTimer_OnTimerEventHandler first = () => got.Add("first");
            __xnTimer_OnTimerEventHandler second = () => got.Add("second");

            events.OnTimer += first;
            events.OnTimer += second;
            events.OnTimer -= first;
            component.Raise("OnTimer");
            events.OnTimer -= second;
            events.OnTimer += first;
            component.Raise("OnTimer");

            Assert.Equal(new[] { "second", "first" }, got);
            Assert.Equal(2, component.Connections);
        }

        // A handler hooked twice has two sinks: two calls per event, and two -= to unhook.
        [Fact]
        public void HandlerHookedTwiceIsCalledTwiceAndNeedsTwoRemoves()
        {
            var component = new StandInComponent(typeof(__xnTimer));
            var events = component.Events<__xnTimer_Event>();
            int ticks = 0;
            __xnTimer_OnTimerEventHandler handler = () => ticks++;

            events.OnTimer += handler;
            events.OnTimer += handler;
            component.Raise("OnTimer");
            Assert.Equal(2, ticks);

            events.OnTimer -= handler;
            component.Raise("OnTimer");
            Assert.Equal(3, ticks);

            events.OnTimer -= handler;
            component.Raise("OnTimer");
            Assert.Equal(3, ticks);
        }

        // -= of a handler never hooked, or on a provider with none hooked, does nothing.
        [Fact]
        public void RemovingUnknownHandlerDoesNothing()
        {
            var component = new StandInComponent(typeof(__cptTimeSurveyQty));
            var events = component.Events<__cptTimeSurveyQty_Event>();
            int calls = 0;
            __cptTimeSurveyQty_ChangeRilRightEventHandler hooked = () => calls++;
            __cptTimeSurveyQty_ChangeRilRightEventHandler neverHooked = () => calls += 100;

            events.ChangeRilRight -= neverHooked;
            events.ChangeRilRight += hooked;
            events.ChangeRilRight -= neverHooked;
            component.Raise("ChangeRilRight");

            Assert.Equal(1, calls);
        }
    }
}
