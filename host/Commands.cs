// Runs one typed command in place of a tap: a class name (a component on a live object, else a
// public class of the game or the engine), a public method, field or property, and its arguments.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
    /// <summary>
    /// Runs the command, prints what a method returns or a field or property read, then advances
    /// the clock two seconds.
    /// </summary>
    public static void Run(string line)
    {
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

        try
        {
            if (words.Length < 2 || !Execute(words[0], words[1], words.Skip(2).ToArray()))
            {
                Console.WriteLine("Not found: " + line.Trim());
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("Error: " + (e.InnerException ?? e).Message);
        }

        Engine.Advance(2f);
    }

    static bool Execute(string className, string memberName, string[] args)
    {
        object target = Engine.FindComponent(className);
        Type type = target != null ? target.GetType() : FindType(className);
        if (type == null)
        {
            return false;
        }

        BindingFlags flags = BindingFlags.Public | BindingFlags.Static | (target != null ? BindingFlags.Instance : 0);

        foreach (MethodInfo method in type.GetMethods(flags))
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (method.Name != memberName || args.Length > parameters.Length
                || parameters.Skip(args.Length).Any(parameter => !parameter.HasDefaultValue))
            {
                continue;
            }

            object[] values = parameters.Select((parameter, i) =>
                i < args.Length ? Parse(args[i], parameter.ParameterType) : parameter.DefaultValue).ToArray();
            object result = method.Invoke(target, values);
            if (method.ReturnType != typeof(void))
            {
                Console.WriteLine(Show(result));
            }
            return true;
        }

        FieldInfo field = type.GetField(memberName, flags);
        if (field != null)
        {
            return Access(args, field.FieldType, () => field.GetValue(target), value => field.SetValue(target, value));
        }

        PropertyInfo property = type.GetProperty(memberName, flags);
        if (property != null)
        {
            return Access(args, property.PropertyType, () => property.GetValue(target), value => property.SetValue(target, value));
        }

        return false;
    }

    /// <summary>
    /// Prints a field or property without arguments; sets it from the first one otherwise.
    /// </summary>
    static bool Access(string[] args, Type valueType, Func<object> get, Action<object> set)
    {
        if (args.Length == 0)
        {
            Console.WriteLine(Show(get()));
        }
        else
        {
            set(Parse(args[0], valueType));
        }
        return true;
    }

    static Type FindType(string className)
    {
        return typeof(GameData).Assembly.GetExportedTypes().Concat(typeof(GameObject).Assembly.GetExportedTypes())
            .FirstOrDefault(type => type.Name == className);
    }

    static object Parse(string text, Type type)
    {
        if (type.IsEnum)
        {
            return Enum.Parse(type, text, true);
        }
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static string Show(object value)
    {
        if (value == null)
        {
            return "null";
        }
        if (value is IEnumerable && !(value is string))
        {
            return string.Join("|", ((IEnumerable)value).Cast<object>().Select(Show));
        }
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
