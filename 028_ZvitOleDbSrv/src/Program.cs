/*
 * Runs a server process whose lifetime is tied to a named event whose name is passed as the first
 * argument. With no arguments it only shows a help text in a new console window. Otherwise it
 * opens that event, starts App with the same name, and blocks until either the event is signalled
 * or the tracking handler reports a closed connection, then stops App. Any exception raised while
 * starting, waiting or stopping is written to the console.
 */
using System;
using System.Threading;
using MELVILIA.Common;
using ZvitOleDbComWrapper;

namespace ZvitOleDbSrv {
    class Program {
        static void Main(string[] args) {
            // With no arguments, and only if a console could be allocated, the help text is shown;
            // its example describes the init, directcall and anycall timeouts in seconds read from
            // OleSrv.ini.
            if (0 == args.Length && WinApi.AllocConsole()) {
                Console.ForegroundColor = ConsoleColor.Red;
                Console.BackgroundColor = ConsoleColor.White;
                Console.WriteLine("Сервер може бути запущено лише системою \"Miveno\"");
                Console.ForegroundColor = ConsoleColor.Magenta;
                Console.BackgroundColor = ConsoleColor.Yellow;
                Console.WriteLine("Може бути використано файл конфiгурацiї:");
                Console.WriteLine(@"OleSrv.ini");
                Console.WriteLine(@"Приклад вмiсту:");
                Console.WriteLine("init=5");
                Console.WriteLine("directcall=5");
                Console.WriteLine("anycall=5");
                Console.WriteLine(@"Т.т., до першого виклику служа працює максимум 5 сек, прямий виклик до об'єкта з'єднання ");
                Console.WriteLine(@"продовжує строк роботи служби на 5 сек,");
                Console.WriteLine(@"та будь-який iнший вхiдний виклик продовжує строк дiї служби ще на 5 сек.");
                Console.WriteLine();
                // Waits for a key so the text stays visible until the console is released.
                Console.ReadKey();
                WinApi.FreeConsole();
                return;
            }
            // The event must already exist under the name in args[0]; OpenExisting throws
            // otherwise, outside the try block.
            using (var EvtFinish = EventWaitHandle.OpenExisting(args[0])) {
                try {
                    App.Start(args[0]);
                    // Clears any signal set before or during start-up, so only a later Set ends
                    // the wait.
                    EvtFinish.Reset();
                    // Whichever handle is signalled first ends the wait; the returned index is not
                    // used.
                    WaitHandle.WaitAny(new WaitHandle[] {EvtFinish, TrackingHandler.Instance.EvtConnectionClosed});
                    App.Stop();
                } catch (Exception e) {
                    Console.WriteLine(@"Помилка:");
                    Console.WriteLine(e.ToString());
                }
            }
        }
    }
}
