/*
 * Wraps a ResourceManager as an ILanguageTranslation that looks up strings by ID, while
 * LocalResourceVbX holds the single translation instance used globally.
 */
using System;

namespace Telveria.Common.Language
{
    public class LocalResource : ILanguageTranslation
    {
        private System.Resources.ResourceManager _ResourceMan;

        public LocalResource(string resource)
        {
            try
            {
                // GetCallingAssembly names the assembly that invoked this constructor, so the
                // resource is looked up there; a thrown error and a null result both end in an
                // exception.
                _ResourceMan = IO.ResourceHelper.GetResourceManager(resource, System.Reflection.Assembly.GetCallingAssembly());
            }
            catch (Exception exp)
            {
                throw new Exception("Failed to locate Resource: " + resource, exp);
            }
            if (_ResourceMan == null)
            {
                throw new Exception("Failed to locate Resource: " + resource);
            }
        }

        /// <summary>
        /// Literal backslash-r and backslash-n pairs in the stored text become real CR and LF; an
        /// ID with no entry returns the ID itself.
        /// </summary>
        public string Translation(string stringID)
        {
            try
            {
                string trans = _ResourceMan.GetString(stringID);
                if (trans != null)
                {
                    trans = trans.Replace("\\r", "\r");
                    trans = trans.Replace("\\n", "\n");
                    return trans;
                }
            }
            catch (Exception exp)
            {
                throw new Exception(String.Format("Missing resource string: '{0}' resource='{1}'", stringID, _ResourceMan.BaseName), exp);
            }
            return stringID;
        }
    }

    public static class LocalResourceVbX
    {
        private static ILanguageTranslation _Interface;

        public static ILanguageTranslation Interface
        {
            get
            {
                // Reading before a value is set throws; assigning null returns the holder to that
                // state.
                if (_Interface == null)
                {
                    throw new Exception("Please call 'LocalResourceVbX.Interface = new LanguageExternal()' first");
                }
                return _Interface;
            }
            set
            {
                _Interface = value;
            }
        }
    }
}
