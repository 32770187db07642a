/*
 * Resolves the type named in a serialized stream to a loaded Type while tolerating assembly
 * version mismatches. Telveria assembly names are first rewritten to the executing assembly. If
 * the type is still unresolved, the Version, Culture and key parts are stripped from the assembly
 * name and then, repeatedly, from the type name, and each variant is tried in turn through
 * Type.GetType. Null is returned when every attempt fails.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using System.Reflection;

namespace Telveria.MasterEntity
{
    sealed class AllowAllAssemblyVersionsDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // Stays null when the assembly name has no Version part.
            string strippedAssemblyName = null;
            Type typeToDeserialize = null;

            Assembly ExecutingAssembly = Assembly.GetExecutingAssembly();

            // The product's Telveria.* assemblies (Telveria.Ascent.DAL, Telveria.MasterEntity...) are all built
            // into this library: their names, also inside generic type arguments, stand for it
            assemblyName = Regex.Replace(assemblyName, @"^Telveria[\w.]*(,.*)?$", ExecutingAssembly.FullName);
            // Each embedded Telveria assembly reference, with its Version, Culture and
            // PublicKeyToken parts, is replaced by the executing assembly's full name, so generic
            // type arguments resolve against this library too.
            typeName = Regex.Replace(typeName, @", Telveria[\w.]*(, (Version|Culture|PublicKeyToken)=[^,\]]*)*", ", " + ExecutingAssembly.FullName);

            // First try: look up the rewritten type name directly in this assembly.
            typeToDeserialize = ExecutingAssembly.GetType(typeName);

            if (typeToDeserialize == null)
            {
                Regex regex = new Regex(@"(?<prefix>.*), Version=(?<version>[^\]]*)(?<postfix>.*)", RegexOptions.IgnoreCase);

                Match match = regex.Match(assemblyName);

                // If match found, strip out the version.
                if (match.Success)
                    strippedAssemblyName = match.Groups["prefix"].Value + match.Groups["postfix"].Value;
            }

            if (typeToDeserialize == null)
            {
                typeToDeserialize = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));

                if (typeToDeserialize == null)
                {
                    typeToDeserialize = Type.GetType(string.Format("{0}, {1}", typeName, strippedAssemblyName));
                }
            }

            if (typeToDeserialize == null)
            {
                Regex regex = new Regex(@"(?<prefix>.*), Version=(?<version>[^\]]*)(?<postfix>.*)", RegexOptions.IgnoreCase);

                string temp = typeName;

                // Each pass removes the last Version segment still present, so a generic name with
                // several bracketed assembly references loses all of them before the loop exits.
                while (true)
                {
                    // Check and do same for typeName
                    Match match = regex.Match(temp);

                    // If match found, strip out the version.
                    if (match.Success)
                        temp = match.Groups["prefix"].Value + match.Groups["postfix"].Value;
                    else
                        break;
                }

                typeToDeserialize = ExecutingAssembly.GetType(typeName);

                if (typeToDeserialize == null)
                {
                    // temp carries the version-free type name; it is paired first with the
                    // original assembly name, then the stripped one, and finally this assembly's
                    // name.
                    typeToDeserialize = Type.GetType(string.Format("{0}, {1}", temp, assemblyName));
                }

                if (typeToDeserialize == null)
                {
                    typeToDeserialize = Type.GetType(string.Format("{0}, {1}", temp, strippedAssemblyName));
                }

                if (typeToDeserialize == null)
                {
                    typeToDeserialize = Type.GetType(string.Format("{0}, {1}", temp, ExecutingAssembly.ToString()));
                }
            }

            // The following line of code returns the type.
            if (typeToDeserialize == null)
            {
                // This last attempt repeats the full and stripped assembly-name lookups with the
                // unstripped type name.
                typeToDeserialize = Type.GetType(String.Format("{0}, {1}", typeName, assemblyName));
                if (typeToDeserialize == null)
                {
                    typeToDeserialize = Type.GetType(string.Format("{0}, {1}", typeName, strippedAssemblyName));
                }
            }

            return typeToDeserialize;
        }
    }
}
