/*
 * Reflection helpers that let tests read a form's private fields and call its private handlers by
 * name. Both lookups walk from the runtime type up through its base types, because GetField and
 * GetMethods on a derived type do not return private members declared on its bases.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace SupportTool.Tests
{
    /// <summary>Reaches a screen's private controls and handlers, as its designer wiring does.</summary>
    public static class Priv
    {
        private const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, F);
                if (f != null) return (T)f.GetValue(o);
            }
            // Throws when no type in the chain declares the field, instead of returning a default.
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static void SetText(object o, string name, string text) => Get<Control>(o, name).Text = text;

        /// <summary>Calls a method by name (an event handler gets sender and EventArgs.Empty when no args are given).</summary>
        public static object Call(object o, string name, params object[] args)
        {
            // Passing a Type instead of an instance starts the search at that type, for calling
            // static methods.
            var t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                foreach (var m in t.GetMethods(F))
                {
                    if (m.Name != name) continue;
                    var ps = m.GetParameters();
                    // The first method with this name and a matching parameter count is invoked;
                    // with no args, a two-parameter method whose second parameter is an EventArgs
                    // is also accepted and gets the target itself as sender.
                    if (args.Length == 0 && ps.Length == 2 && typeof(EventArgs).IsAssignableFrom(ps[1].ParameterType))
                        return Invoke(m, o, new object[] { o, EventArgs.Empty });
                    if (ps.Length == args.Length)
                        return Invoke(m, o, args);
                }
            }
            throw new MissingMethodException(o.GetType().Name, name);
        }

        private static object Invoke(MethodInfo m, object o, object[] args)
        {
            // Unwraps TargetInvocationException and rethrows the method's own exception with its
            // original stack; the bare throw after it is never reached.
            try { return m.Invoke(m.IsStatic ? null : o, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }
    }
}
