// The host's part, on the stand-in suite object of stubs/Suite.cs: a program subscribes to a
// command bar button's Click, the suite raises it, and the program lets go again.
namespace Office.Example
{
    using System;
    using Office.Stubs;

    public static class Program
    {
        public static void Main()
        {
            SuiteObject button = new SuiteObject();
            // What the runtime hands out when a program subscribes on the button.
            _CommandBarButtonEvents_Event events = button.Events<_CommandBarButtonEvents_Event>();
            int clicks = 0;
            _CommandBarButtonEvents_ClickEventHandler handler = delegate (CommandBarButton Ctrl, ref bool CancelDefault)
            {
                clicks += 1;
                Console.WriteLine("click {0}: handler got the button: {1}, CancelDefault {2}", clicks, Ctrl == button, CancelDefault);
                CancelDefault = clicks == 2;
            };
            events.add_Click(handler);

            for (int i = 1; i <= 2; i += 1)
            {
                bool cancel = false;
                button.Raise<_CommandBarButtonEvents>(sink => sink.Click(button, ref cancel));
                Console.WriteLine("suite got back CancelDefault {0}", cancel);
            }

            events.remove_Click(handler);
            button.Raise<_CommandBarButtonEvents>(sink => { bool cancel = false; sink.Click(button, ref cancel); });
            Console.WriteLine("after remove: {0} clicks handled, {1} sinks advised", clicks, button.AdvisedSinks<_CommandBarButtonEvents>());
            ((IDisposable)events).Dispose();
            Console.WriteLine("disposed: connection point held {0}", button.PointReferenced<_CommandBarButtonEvents>());
        }
    }
}
