// AscentHost: does the part of the Delphi Ascent host (not in this repository) for the library's
// COM-visible classes: creates the class as the host would, by ProgId or class name, and calls its
// methods in turn on that one object, printing each result, the ref and out values, and the events
// the object raises meanwhile.
//   mono AscentHost.exe <ProgId-or-class> <Method> [args...] [-- <Method> [args...]]...
// A ref or by-value parameter takes the next argument, an out parameter none; arrays are
// comma-separated. Properties are called through their accessors (get_Name, set_Name); a dotted
// name (A.B.Method) calls Method on what A, then B, return.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AscentHost
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: AscentHost <ProgId-or-class> <Method> [args...] [-- <Method> [args...]]...");
                return 2;
            }
            Type type = FindClass(args[0]);
            if (type == null)
            {
                Console.WriteLine("no COM class " + args[0]);
                return 2;
            }
            object instance = Activator.CreateInstance(type);
            HookEvents(instance);

            int status = 0;
            List<string> call = new List<string>();
            foreach (string arg in args.Skip(1).Concat(new[] { "--" }))
            {
                if (arg != "--")
                {
                    call.Add(arg);
                    continue;
                }
                if (call.Count > 0 && !Call(instance, call[0], call.Skip(1).ToArray()))
                    status = 1;
                call.Clear();
            }
            return status;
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
            for (int i = 0; i < path.Length - 1 && instance != null; i++)
            {
                MethodInfo step = FindMethod(instance.GetType(), path[i], 0) ?? FindMethod(instance.GetType(), "get_" + path[i], 0);
                if (step == null)
                {
                    Console.WriteLine(path[i] + ": no such method or property");
                    return false;
                }
                try
                {
                    instance = step.Invoke(instance, null);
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
                callArgs[i] = parameters[i].IsOut ? (pt.IsValueType ? Activator.CreateInstance(pt) : null) : Convert(values[v++], pt);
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
            Console.WriteLine("event " + name + "(" + string.Join(", ", args.Select(Show)) + ")");
        }
    }
}
