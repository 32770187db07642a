using System;
using System.Collections.Generic; //(List<T>)
using System.Text; //(StringBuilder)
using Telveria.Common.Defines;

namespace Telveria.Common.Language
{
    public interface ILanguageTranslation
    {
        /// <summary>
        /// Get Translation for this string id.
        /// </summary>
        /// <param name="stringID">This is the tag for which we need a translation. If the string is not found
        /// in the current language it will revert to English language. If even in English that string is
        /// not found it will log an error using "Common.JPN" call.</param>
        /// <returns>The Translation String.</returns>
        String Translation(String stringID);
    }
} //(namespace)
