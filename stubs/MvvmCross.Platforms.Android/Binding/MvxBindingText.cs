// Stand-in for MvvmCross.Binding (not served here): the bindings written in layout files, local:MvxBind="Text Name;
// Click SaveCommand, Mode=OneWay; Image Star, Converter=StarImage, ConverterParameter=2, FallbackValue=0". Each clause
// names the target, then the source path, then its options; the clauses are applied in their written order with the
// same engine as the fluent bindings (MvxBinder). A clause that cannot be made is reported on standard error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Converters;

namespace MvvmCross.Binding
{
    internal static class MvxBinder
    {
        /// <summary>Makes the binding of a description on a target and registers it with the context; false where it cannot be made.</summary>
        public static bool Bind(IMvxBindingContext context, object target, MvxBindingDescription description, string converterName)
        {
            if (converterName != null)
            {
                description.Converter = Mvx.IoCProvider.TryResolve<IMvxValueConverterLookup>(out var converters) ? converters.Find(converterName) : null;
                if (description.Converter == null) Console.Error.WriteLine($"[Binding] no value converter named {converterName}");
            }

            var registry = Mvx.IoCProvider.TryResolve<IMvxTargetBindingFactoryRegistry>(out var registered) ? registered : MvxTargetBindingFactoryRegistry.Default;
            var targetBinding = registry.CreateBinding(target, description.TargetName);
            if (targetBinding == null)
            {
                Console.Error.WriteLine($"[Binding] {target.GetType().Name} has no target '{description.TargetName}'; binding to {string.Join(".", description.SourceSteps)} left out");
                return false;
            }

            context.RegisterBinding(target, new MvxFullBinding(description, targetBinding));
            return true;
        }

        /// <summary>Applies each clause of an MvxBind text to the target, in written order.</summary>
        public static void BindText(IMvxBindingContext context, object target, string bindText)
        {
            foreach (var clause in Split(bindText, ';'))
            {
                if (clause.Trim().Length == 0) continue;
                try
                {
                    var (description, converterName) = Parse(clause);
                    Bind(context, target, description, converterName);
                }
                catch (Exception ex) when (ex is FormatException || ex is ArgumentException)
                {
                    Console.Error.WriteLine($"[Binding] cannot read MvxBind clause '{clause.Trim()}' on {target.GetType().Name}: {ex.Message}");
                }
            }
        }

        /// <summary>"Target Path, Key=Value, ...": the description and the converter's name.</summary>
        internal static (MvxBindingDescription, string) Parse(string clause)
        {
            var parts = Split(clause.Trim(), ',');
            var head = parts[0].Trim();
            var space = head.IndexOfAny(new[] { ' ', '\t' });
            var description = new MvxBindingDescription
            {
                TargetName = space < 0 ? head : head.Substring(0, space),
                SourceSteps = MvxPathParser.FromString(space < 0 ? "" : head.Substring(space + 1).Trim())
            };
            if (description.TargetName.Length == 0) throw new FormatException("no target");
            string converterName = null;
            for (var i = 1; i < parts.Count; i++)
            {
                var equals = parts[i].IndexOf('=');
                if (equals < 0) throw new FormatException($"'{parts[i].Trim()}' is no Key=Value option");
                var key = parts[i].Substring(0, equals).Trim();
                var value = parts[i].Substring(equals + 1).Trim();
                switch (key)
                {
                    case "Converter":
                        converterName = Unquote(value);
                        break;
                    case "ConverterParameter":
                        description.ConverterParameter = Value(value);
                        break;
                    case "FallbackValue":
                        description.HasFallbackValue = true;
                        description.FallbackValue = Value(value);
                        break;
                    case "CommandParameter":
                        description.HasCommandParameter = true;
                        description.CommandParameter = Value(value);
                        break;
                    case "Mode":
                        description.Mode = (MvxBindingMode)Enum.Parse(typeof(MvxBindingMode), value, true);
                        break;
                    default:
                        throw new FormatException($"unknown option {key}");
                }
            }

            return (description, converterName);
        }

        /// <summary>A written value: a quoted text, a whole number (long), a decimal (double), true/false/null, else the text.</summary>
        private static object Value(string text)
        {
            if (text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0]) return Unquote(text);
            if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole)) return whole;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number)) return number;
            return text switch { "true" => true, "false" => false, "null" => null, _ => text };
        }

        private static string Unquote(string text)
            => text.Length >= 2 && (text[0] == '\'' || text[0] == '"') && text[text.Length - 1] == text[0] ? text.Substring(1, text.Length - 2) : text;

        /// <summary>Splits at the separator where it stands outside quotes and brackets.</summary>
        private static List<string> Split(string text, char separator)
        {
            var parts = new List<string>();
            var current = new StringBuilder();
            char quote = '\0';
            var depth = 0;
            foreach (var c in text ?? "")
            {
                if (quote != '\0') { if (c == quote) quote = '\0'; }
                else if (c == '\'' || c == '"') quote = c;
                else if (c == '(' || c == '[') depth++;
                else if (c == ')' || c == ']') depth--;
                else if (c == separator && depth == 0)
                {
                    parts.Add(current.ToString());
                    current.Clear();
                    continue;
                }

                current.Append(c);
            }

            parts.Add(current.ToString());
            return parts;
        }
    }
}
