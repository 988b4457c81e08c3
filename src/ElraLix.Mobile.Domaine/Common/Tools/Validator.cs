using System;
using System.Text.RegularExpressions;
using System.Globalization;

namespace ElraLix.Mobile.Common.Tools
{
    /// <summary>
    /// Classe permettant de faire les validations au niveau des formulaires mobiles.
    /// </summary>
    public static class Validator
    {
        #region Validation du code postal canadien
        /// <summary>
        /// Méthode retournant un booléen selon si c'est un format valide d'une adresse canadienne
        /// </summary>
        /// <param name="postalCode">Format officiel: A0A-0A0</param>
        public static bool IsValidPostalCode(string postalCode)
        {

            // A null or empty string is rejected before the regex runs.
            if (string.IsNullOrEmpty(postalCode))
                return false;

            // First letter excludes D, F, I, O, Q, U, W, Z, and later letters exclude D, F, I, O,
            // Q, U. At most one space may separate the halves, and case is ignored, e.g. "H2X 1Y4"
            // or "h2x1y4".
            if (Regex.IsMatch(postalCode, @"^([abceghjklmnprstvxyABCEGHJKLMNPRSTVXY][0-9][abceghjklmnprstvwxyzABCEGHJKLMNPRSTVWXYZ] ?[0-9][abceghjklmnprstvwxyzABCEGHJKLMNPRSTVWXYZ][0-9])$"))
                return true;

            return false;
        }
        #endregion

        #region Validation de la date
        /// <summary>
        /// Méthode retournant un booléen selon si c'est un format valide de date.
        /// </summary>
        public static bool IsValidDate(string dateTime)
        {
            DateTime date;

            // DateTime.TryParse follows the current culture, so the same text can pass on one
            // device and fail on another.
            if (!string.IsNullOrEmpty(dateTime) && DateTime.TryParse(dateTime, out date))
                return true;

            return false;
        }
        #endregion

        #region Validation numéro de téléphone
        /// <summary>
        /// Valider un numéro de téléphone.
        /// </summary>
        /// <param name="phoneNumber">Téléphone à valider.</param>
        /// <param name="formattedPhone">Téléphone formaté.</param>
        /// <returns>bool</returns>
        /// <remarks>
        /// (514) 555-1234 est accepté
        /// 514-555-1234 est accepté
        /// 514 555-1234 est accepté
        /// 514 555 1234 est accepté
        /// 555-1234 est rejeté
        /// 555 1234 est rejeté
        /// ((514)) 555-1234 est rejeté
        /// (514 555-1234 est rejeté
        /// 514) 555-1234 est rejeté
        /// (123) o45-6789 est rejeté
        /// 0045553421 est rejeté
        /// </remarks>
        public static bool IsValidPhone(string phoneNumber, out string formattedPhone)
        {
            // Set before any return so the out value is defined even when validation fails.
            formattedPhone = string.Empty;

            if (string.IsNullOrEmpty(phoneNumber))
                return false;

            // An opening parenthesis must be closed right after the area code. The second regex
            // rejects a six-digit run followed by one separator, such as "514555-1234".
            if (Regex.IsMatch(phoneNumber, @"^(\()?[0-9]{3}(?(1)\)[ -]?[0-9]{3}[- ]?[0-9]{4}|([ -]?)[0-9]{3}[ -]?[0-9]{4})$") 
                && !Regex.IsMatch(phoneNumber, @"^[0-9]{6}[ -]{1}[0-9]{4}$"))
            {
                // Keeps digits only, so "(514) 555-1234" becomes 5145551234 and is formatted as
                // "514-555-1234".
                phoneNumber = phoneNumber.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
                double number;
                double.TryParse(phoneNumber, out number);

                formattedPhone = string.Format("{0:###-###-####}", number);

                return true;
            }

            return false;
        }
        #endregion

        #region Validation Email
        /// <summary>
        /// Retourne si le courriel est valide ou non.
        /// </summary>
        /// <param name="strIn">Courriel à valider.</param>
        /// <returns>bool</returns>
        public static bool IsValidEmail(string strIn)
        {
            Boolean isValid = true;

            if (String.IsNullOrEmpty(strIn))
                return false;
            

            // Use IdnMapping class to convert Unicode domain names.
            try
            {
                // Converts the Unicode domain to ASCII. GetAscii throws ArgumentException on an
                // invalid name, and that counts as invalid, as does a timeout.
                strIn = Regex.Replace(strIn, @"(@)(.+)$", DomainMapper, RegexOptions.None, TimeSpan.FromMilliseconds(200));
            }
            catch (RegexMatchTimeoutException)
            {
                isValid = false;
            }
            catch (ArgumentException)
            {
                isValid = false;
            }

            if (!isValid)
                return false;

            // The local part is quoted or dot-separated with no consecutive dots and must end
            // alphanumeric before "@". The domain is a bracketed IPv4 literal or labels ending in
            // a 2 to 17 character suffix.
            string strRegexAlt = @"^(?(\x22)(\x22[^\x22]+?\x22@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9]{2,17}))$";

            try
            {
                // The timeout bounds matching time, and a timeout is reported as invalid.
                return Regex.IsMatch(strIn, strRegexAlt, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException)
            {
                return false;
            }
        }
        #endregion

        #region IDN Mapper
        /// <summary>
        /// Fonction callBack.
        /// </summary>
        private static string DomainMapper(Match match)
        {
            // IdnMapping class with default property values.
            IdnMapping idn = new IdnMapping();

            // Group 1 is the "@" and group 2 is everything after it.
            string domainName = match.Groups[2].Value;
            domainName = idn.GetAscii(domainName);
            return match.Groups[1].Value + domainName;
        }
        #endregion
    }

}
