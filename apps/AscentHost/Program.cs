// AscentHost: does the part of the Delphi Ascent host (not in this repository) for the library's
// COM-visible classes: creates the class as the host would, by ProgId or class name, and calls its
// methods in turn on that one object, printing each result, the ref and out values, and the events
// the object raises meanwhile.
//   mono AscentHost.exe <ProgId-or-class> <Method> [args...] [-- <Method> [args...]]... [++ <class> <Method> [args...]]...
// A ref or by-value parameter takes the next argument, an out parameter none; arrays are
// comma-separated. Properties are called through their accessors (get_Name, set_Name); a dotted
// name (A.B.Method) calls Method on what A, then B, return. As the host does, a run may use several
// classes (++ turns to the run's object of that class, made on first use), pass an object it makes
// (argument new:<class>, its events printed too) or one an earlier call handed out (@<Method>, also
// the first step of a dotted name), and wait for an event (-- wait <text>); it ends once the windows
// its calls opened are closed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace AscentHost
{
    public static class Program
    {
        // what the calls of this run handed out, by method name; the events not yet waited for
        private static Dictionary<string, object> Results;
        private static List<string> Events;

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: AscentHost <ProgId-or-class> <Method> [args...] [-- <Method> [args...]]... [++ <class> <Method> [args...]]...");
                return 2;
            }
            Results = new Dictionary<string, object>();
            Events = new List<string>();
            Dictionary<Type, object> made = new Dictionary<Type, object>();
            object instance = null;

            int status = 0;
            List<string> call = new List<string>();
            foreach (string arg in new[] { "++" }.Concat(args).Concat(new[] { "--" }))
            {
                if (instance == null && call.Count == 1)
                {
                    Type type = FindClass(call[0]);
                    if (type == null)
                    {
                        Console.WriteLine("no COM class " + call[0]);
                        return 2;
                    }
                    if (!made.TryGetValue(type, out instance))
                        made.Add(type, instance = Make(type));
                    call.Clear();
                }
                if (arg != "--" && arg != "++")
                {
                    call.Add(arg);
                    continue;
                }
                if (call.Count == 2 && call[0] == "wait")   // the host handles events (and its windows) until one holding the text comes
                    Pump(() =>
                    {
                        lock (Events)
                        {
                            int e = Events.FindIndex(l => l.Contains(call[1]));
                            if (e >= 0)
                                Events.RemoveAt(e);
                            return e < 0;
                        }
                    });
                else if (call.Count > 0 && !Call(instance, call[0], call.Skip(1).ToArray()))
                    status = 1;
                call.Clear();
                if (arg == "++")
                    instance = null;
            }
            // the host's message loop runs while a window that the calls opened on it is shown
            Pump(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && !f.InvokeRequired));
            // then the host ends, and its windows with it (Mono can't free a window left to the finalizer once its display is closed)
            Pump(() => { Array.ForEach(Application.OpenForms.Cast<Form>().Where(f => !f.InvokeRequired).ToArray(), f => f.Dispose()); return false; });
            return status;
        }

        private static object Make(Type type)
        {
            object instance = Activator.CreateInstance(type);
            HookEvents(instance);
            return instance;
        }

        private static void Pump(Func<bool> running)
        {
            for (; ; Thread.Sleep(20))
            {
                try
                {
                    if (!running())
                        return;
                    if (Application.OpenForms.Count > 0)
                        Application.DoEvents();
                }
                catch (InvalidOperationException) { }   // a window of another thread opened or closed meanwhile
            }
        }

        /// <summary>The class the host creates: by ProgId, full name or name, in the Telveria library.</summary>
        public static Type FindClass(string name)
        {
            // the classes, told by their base type: under Mono IsClass lays the class out, which fails for the library's
            // WPF classes (no WPF here) and then breaks every later GetTypes of the library (LLog's, EF's)
            Type[] types = typeof(AscentSecurity.AscentSecurity).Assembly.GetTypes()
                .Where(t => !t.IsInterface && !t.IsAbstract && t.BaseType != typeof(ValueType) && t.BaseType != typeof(Enum)).ToArray();
            return types.FirstOrDefault(t => t.GetCustomAttributes(typeof(ProgIdAttribute), false)
                        .Cast<ProgIdAttribute>().Any(p => string.Equals(p.Value, name, StringComparison.OrdinalIgnoreCase)))
                ?? types.FirstOrDefault(t => t.FullName == name)
                ?? types.FirstOrDefault(t => t.Name == name);
        }

        private static bool Call(object instance, string name, string[] values)
        {
            // a dotted name calls on an object the host reaches through others, each step a getter or a
            // method without arguments: InterfaceInfo.DatabaseSettings.set_Item, OpenReportManager.CreateReport
            string[] path = name.Split('.');
            name = path[path.Length - 1];
            int first = 0;
            object handed;
            if (path.Length > 1 && path[0].StartsWith("@") && Results.TryGetValue(path[0].Substring(1), out handed) && handed != null)
            {
                instance = handed;
                first = 1;
            }
            for (int i = first; i < path.Length - 1 && instance != null; i++)
            {
                MethodInfo step = FindMethod(instance.GetType(), path[i], 0) ?? FindMethod(instance.GetType(), "get_" + path[i], 0);
                if (step == null)
                {
                    Console.WriteLine(path[i] + ": no such method or property");
                    return false;
                }
                try
                {
                    Results[path[i]] = instance = step.Invoke(instance, null);
                }
                catch (TargetInvocationException e)
                {
                    Console.WriteLine(path[i] + " threw " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                    return false;
                }
            }
            MethodInfo method = FindMethod(instance.GetType(), name, values.Length);
            if (method == null)
            {
                Console.WriteLine(name + ": no such method taking " + values.Length + " argument(s)");
                return false;
            }
            ParameterInfo[] parameters = method.GetParameters();
            object[] callArgs = new object[parameters.Length];
            for (int i = 0, v = 0; i < parameters.Length; i++)
            {
                Type pt = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                try
                {
                    callArgs[i] = parameters[i].IsOut ? (pt.IsValueType ? Activator.CreateInstance(pt) : null) : Argument(values[v++], pt);
                }
                catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException)
                {
                    Console.WriteLine(name + ": " + values[v - 1] + " is no " + pt.Name);
                    return false;
                }
            }
            object result;
            try
            {
                result = method.Invoke(instance, callArgs);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(name + " threw " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return false;
            }
            Results[name] = result;
            Console.WriteLine(method.ReturnType == typeof(void) ? name + " done" : name + " returned " + Show(result));
            for (int i = 0; i < parameters.Length; i++)
                if (parameters[i].ParameterType.IsByRef)
                    Console.WriteLine("  " + parameters[i].Name + " = " + Show(callArgs[i]));
            return true;
        }

        // the public method, or the interface method the class implements (COM interfaces first), taking that many arguments
        private static MethodInfo FindMethod(Type type, string name, int count)
        {
            IEnumerable<MethodInfo> methods = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Concat(type.GetInterfaces().OrderByDescending(i => i.IsDefined(typeof(ComVisibleAttribute), false)).SelectMany(i => i.GetMethods()));
            return methods.FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase)
                && m.GetParameters().Count(p => !p.IsOut) == count);
        }

        // an object the host makes for the call (new:<class>), one an earlier call handed out (@<Method>), else the text
        private static object Argument(string value, Type type)
        {
            object handed;
            Type made = value.StartsWith("new:") ? FindClass(value.Substring(4)) : null;
            if (made != null)
                return Make(made);
            if (value.StartsWith("@") && Results.TryGetValue(value.Substring(1), out handed))
                return handed == null || type.IsInstanceOfType(handed) ? handed : Convert(Show(handed), type);
            return Convert(value, type);
        }

        private static object Convert(string value, Type type)
        {
            if (type == typeof(string) || type == typeof(object))
                return value;
            if (type.IsArray)
            {
                string[] items = value.Length == 0 ? new string[0] : value.Split(',');
                Array array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++)
                    array.SetValue(Convert(items[i], type.GetElementType()), i);
                return array;
            }
            if (type.IsEnum)
                return Enum.Parse(type, value, true);
            if (type == typeof(DateTime))
                return DateTime.Parse(value, CultureInfo.InvariantCulture);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static string Show(object value)
        {
            if (value == null)
                return "(null)";
            if (value is string)
                return (string)value;
            // named values (a report section, settings): each name with its value
            MethodInfo item = value is IEnumerable<string> ? FindMethod(value.GetType(), "get_Item", 1) : null;
            if (item != null && item.GetParameters()[0].ParameterType == typeof(string))
                return "{" + string.Join(", ", ((IEnumerable<string>)value).Select(k => k + "=" + Show(item.Invoke(value, new object[] { k })))) + "}";
            if (value is IEnumerable)
                return "[" + string.Join(", ", ((IEnumerable)value).Cast<object>().Select(Show)) + "]";
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // the host sinks the object's COM events; each one is printed with its arguments
        private static void HookEvents(object instance)
        {
            foreach (EventInfo info in instance.GetType().GetEvents())
            {
                MethodInfo invoke = info.EventHandlerType.GetMethod("Invoke");
                if (invoke.ReturnType != typeof(void) || invoke.GetParameters().Any(p => p.ParameterType.IsByRef))
                    continue;
                ParameterExpression[] parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
                Expression body = Expression.Call(typeof(Program).GetMethod("Event", BindingFlags.NonPublic | BindingFlags.Static),
                    Expression.Constant(info.Name),
                    Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
                info.AddEventHandler(instance, Expression.Lambda(info.EventHandlerType, body, parameters).Compile());
            }
        }

        private static void Event(string name, object[] args)
        {
            string line = "event " + name + "(" + string.Join(", ", args.Select(Show)) + ")";
            lock (Events)
                Events.Add(line);
            Console.WriteLine(line);
        }
    }
}
