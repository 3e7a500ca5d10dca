/*
 * Progress notifier that turns its timer off when constructed and writes each Advance message to
 * the console, ignoring the work value.
 */
using System;

namespace System
{
    public class ConsoleAsynNotify : DefaultAsynNotify
    {
        #region Public Methods
        public ConsoleAsynNotify()
        {
            this.TimerEnable = false;
        }

        public override void Advance(double work, String message = "")
        {
            Console.WriteLine(message);
        }

        #endregion Public Methods



    } //ConsoleAsynNotify
}
