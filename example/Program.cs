namespace Example
{
    using System;
    using ConceptComTimeSurvey;
    using Stubs;
    using WelraVan;

    /// <summary>
    /// Hooks handlers on each of the three components (stand-ins here), raises their events, prints
    /// what the handlers got and what came back to the component, then unhooks and disposes.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            Console.WriteLine("Time-survey quantity");
            var quantity = new StandInComponent(typeof(__cptTimeSurveyQty));
            var quantityEvents = quantity.Events<__cptTimeSurveyQty_Event>();
            __cptTimeSurveyQty_ChangeRilRightEventHandler changeRilRight = () => Console.WriteLine("  ChangeRilRight handler called");
            quantityEvents.ChangeRilRight += changeRilRight;
            quantity.Raise("ChangeRilRight");
            quantityEvents.ChangeRilRight -= changeRilRight;
            Console.WriteLine("  unhooked; raising ChangeRilRight again");
            quantity.Raise("ChangeRilRight");
            quantityEvents.ChangeRilRight += changeRilRight;
            ((IDisposable)quantityEvents).Dispose();
            Console.WriteLine("  hooked again and disposed; raising ChangeRilRight again");
            quantity.Raise("ChangeRilRight");

            Console.WriteLine("Dialog component");
            var dialog = new StandInComponent(typeof(__xnDialogs));
            var dialogEvents = dialog.Events<__xnDialogs_Event>();
            dialogEvents.WMCommand += (int hDlg, ref int wParam, ref int lParam) =>
            {
                Console.WriteLine("  WMCommand hDlg={0} wParam={1} lParam={2}; handler sets wParam=273, lParam=42", hDlg, wParam, lParam);
                wParam = 273;
                lParam = 42;
            };
            dialogEvents.InitDialog += hDlg => Console.WriteLine("  InitDialog hDlg={0}", hDlg);
            dialogEvents.FileChange += hDlg => Console.WriteLine("  FileChange hDlg={0}", hDlg);
            dialogEvents.FolderChange += hDlg => Console.WriteLine("  FolderChange hDlg={0}", hDlg);
            dialogEvents.DialogOK += (ref bool bCancel) =>
            {
                Console.WriteLine("  DialogOK bCancel={0}; handler sets bCancel=True", bCancel);
                bCancel = true;
            };
            dialogEvents.TypeChange += hDlg => Console.WriteLine("  TypeChange hDlg={0}", hDlg);
            dialogEvents.DialogClose += () => Console.WriteLine("  DialogClose");

            dialog.Raise("InitDialog", 1001);
            var wmCommand = new object[] { 1001, 1, 0 };
            dialog.Raise("WMCommand", wmCommand);
            Console.WriteLine("  component got back wParam={0} lParam={1}", wmCommand[1], wmCommand[2]);
            dialog.Raise("FileChange", 1001);
            dialog.Raise("FolderChange", 1001);
            dialog.Raise("TypeChange", 1001);
            var dialogOK = new object[] { false };
            dialog.Raise("DialogOK", dialogOK);
            Console.WriteLine("  component got back bCancel={0}", dialogOK[0]);
            dialog.Raise("DialogClose");
            ((IDisposable)dialogEvents).Dispose();
            Console.WriteLine("  disposed; raising InitDialog and DialogClose again");
            dialog.Raise("InitDialog", 1001);
            dialog.Raise("DialogClose");

            Console.WriteLine("Timer");
            var timer = new StandInComponent(typeof(__xnTimer));
            var timerEvents = timer.Events<__xnTimer_Event>();
            int ticks = 0;
            timerEvents.OnTimer += () => Console.WriteLine("  OnTimer tick {0}", ++ticks);
            timer.Raise("OnTimer");
            timer.Raise("OnTimer");
            ((IDisposable)timerEvents).Dispose();
            Console.WriteLine("  disposed; raising OnTimer again");
            timer.Raise("OnTimer");
        }
    }
}
