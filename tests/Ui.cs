using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace pelmefen.Tests
{
    /// <summary>
    /// Reaches the controls' own handlers the way the window system does: fields and protected
    /// methods by name, and key presses through the control's message path.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null)
                    return (T)f.GetValue(o);
            }
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string name, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Any).FirstOrDefault(x => x.Name == name && x.DeclaringType == t && x.GetParameters().Length == args.Length);
                if (m != null)
                    return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        public static void Mouse(Control c, string what, MouseButtons button, int x, int y, int clicks = 1)
        {
            Call(c, "OnMouse" + what, new MouseEventArgs(button, clicks, x, y, 0));
        }

        /// <summary>
        /// A key press as the message loop hands it to the focused control.
        /// </summary>
        public static void Key(Control c, Keys key)
        {
            Message m = Message.Create(c.Handle, 0x100, (IntPtr)(int)key, IntPtr.Zero);
            if (c.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
                Call(c, "WndProc", m);
        }
    }
}
