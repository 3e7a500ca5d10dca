/*
 * Declares a delegate type for read-file events, taking a sender and EventArgs.
 */
using System;
using G90Pro;
using System.Windows;

namespace EvneLin
{
    public delegate void ReadFileEventHandler(object sender, EventArgs e);
}
