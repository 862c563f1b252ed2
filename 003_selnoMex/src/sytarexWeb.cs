/*
 * Downloads web pages and uses regular expressions to pick parts out of HTML, and translates text
 * by requesting an online translator's page and scraping the result from it. Translate splits
 * multi-line text and sends each line to TranslateString. TranslateString builds the query with
 * LangPairConst, downloads it with DownloadURL, finds div elements with GetTagsByName and cleans
 * the match with ISOtoASCII. All tag extraction comes down to GetExpressionForTagContents, which
 * supplies a pattern for each tag name, and GetTagByName, which applies that pattern to text
 * starting at a tag. Head, Title, Body and Text reuse these helpers, and no state is shared
 * between calls.
 */
using System;
using System.Net;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;

namespace selnoMex
{
    public class sytarexWeb
    {
        public sytarexWeb() { }
        /// <summary>
        /// None, and any value with no case in LangPairConst, falls back to the English-to-German
        /// pair.
        /// </summary>
        public enum LangPair
        {
            EnglishToGerman,
            EnglishToSpanish,
            EnglishToFrench,
            EnglishToItalian,
            EnglishToPortuguese,
            EnglishToJapanese,
            EnglishToKorean,
            EnglishToRussian,
            EnglishToChineseSimplified,
            GermanToEnglish,
            GermanToFrench,
            SpanishToEnglish,
            FrenchToEnglish,
            FrenchToGerman,
            ItalianToEnglish,
            PortugueseToEnglish,
            JapaneseToEnglish,
            KoreanToEnglish,
            ChineseSimplifiedToEnglish,
            None
        }
        /// <summary>
        /// Returns the langpair query value: source and target language codes joined by an already
        /// escaped separator, so the result is appended to the URL without further escaping.
        /// </summary>
        private static string LangPairConst(LangPair LangPair)
        {
            switch (LangPair)
            {
                case LangPair.ChineseSimplifiedToEnglish:
                    {
                        return "zh-CN%7Cen";
                    }
                case LangPair.EnglishToChineseSimplified:
                    {
                        return "en%7Czh-CN";
                    }
                case LangPair.EnglishToFrench:
                    {
                        return "en%7Cfr";
                    }
                case LangPair.EnglishToGerman:
                    {
                        return "en%7Cde";
                    }
                case LangPair.EnglishToItalian:
                    {
                        return "en%7Cit";
                    }
                case LangPair.EnglishToJapanese:
                    {
                        return "en%7Cja";
                    }
                case LangPair.EnglishToKorean:
                    {
                        return "en%7Cko";
                    }
                case LangPair.EnglishToRussian:
                    {
                        return "en%7Cru";
                    }
                case LangPair.EnglishToPortuguese:
                    {
                        return "en%7Cpt";
                    }
                case LangPair.EnglishToSpanish:
                    {
                        return "en%7Ces";
                    }
                case LangPair.FrenchToEnglish:
                    {
                        return "fr%7Cen";
                    }
                case LangPair.FrenchToGerman:
                    {
                        return "fr%7Cde";
                    }
                case LangPair.GermanToEnglish:
                    {
                        return "de%7Cen";
                    }
                case LangPair.GermanToFrench:
                    {
                        return "de%7Cfr";
                    }
                case LangPair.ItalianToEnglish:
                    {
                        return "it%7Cen";
                    }
                case LangPair.JapaneseToEnglish:
                    {
                        return "ja%7Cen";
                    }
                case LangPair.KoreanToEnglish:
                    {
                        return "ko%7Cen";
                    }
                case LangPair.PortugueseToEnglish:
                    {
                        return "pt%7Cen";
                    }
                case LangPair.SpanishToEnglish:
                    {
                        return "es%7Cen";
                    }
            }
            // Reached for None, which has no case of its own.
            return "en%7Cde";
        }
        public static string DownloadURL(string URL)
        {
            // The cast holds only for http and https URLs; with other schemes WebRequest.Create
            // returns another request type and the cast throws.
            HttpWebRequest myWebRequest = (HttpWebRequest)WebRequest.Create(URL);
            myWebRequest.Method = "GET";
            myWebRequest.ContentType = "application/x-www-form-urlencoded";
            myWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1)";
            // Requests go through the system proxy, using the logged-on user's credentials.
            myWebRequest.Proxy = WebRequest.DefaultWebProxy;
            myWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            // GetResponse throws a WebException for error status codes, so callers get an
            // exception instead of an error page.
            HttpWebResponse myWebResponse = (HttpWebResponse)myWebRequest.GetResponse();
            // The body is decoded as UTF-8 whatever charset the server declares.
            StreamReader sr = new StreamReader(myWebResponse.GetResponseStream(), System.Text.Encoding.UTF8);
            // set response into a string
            string sourceData = sr.ReadToEnd();
            // Closing frees the connection for the next request to the same host.
            sr.Close();
            myWebResponse.Close();
            return sourceData;
        }
        public static string Translate(string SourceString, LangPair langPair)
        {
            // Text with CRLF breaks is translated line by line through recursion. The split drops
            // empty lines, so "a\r\n\r\nb" comes back as two translated lines joined by one CRLF.
            // A lone LF does not split the text.
            if (SourceString.Contains("\r\n"))
            {
                string[] Lines = SourceString.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < Lines.Length; i++)
                {
                    Lines[i] = Translate(Lines[i], langPair);
                }
                return string.Join("\r\n", Lines);
            }
            return TranslateString(SourceString, langPair);
        }


        private static string TranslateString(string SourceString, LangPair langPair)
        {
            try
            {
                // Only the source text is escaped with Uri.EscapeDataString; the pair value is
                // added as it stands.
                string URL = "http://translate.google.com/translate_t?text=" + Uri.EscapeDataString(SourceString) + "&langpair=" + LangPairConst(langPair);
                string ResultString = DownloadURL(URL);
                // The translation is read from the third div element (index 2), as the text
                // between its first tag and the matching close tag. A page with fewer than three
                // divs throws here, and the catch below returns an empty string.
                string[] Regions = GetTagsByName("div", ResultString);
                Regex regexTagText = new Regex("<(?<tag>.*).*>(?<text>.*)</\\k<tag>>");
                Match matchTagText = regexTagText.Match(Regions[2]);
                return ISOtoASCII(matchTagText.Groups["text"].Value);
            }
            catch
            {
                // Any failure, whether network, parsing or index, gives "" to the caller.
                return "";
            }
        }
        /// <summary>
        /// Returns one string per start tag of the given name, each being that element through its
        /// close tag. Comments are stripped first so tags inside them are not found; for "!" the
        /// comments themselves are wanted, so they are kept.
        /// </summary>
        public static string[] GetTagsByName(string TagName, string Source)
        {
            RegexOptions regexOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;
            string strRegexTagStart;
            if (TagName != "!")
            {
                Source = StripComments(Source);
                // The name is inserted unescaped and so acts as a regex. The pattern matches
                // "<div>" or "<div class=x>" but not "<divx>".
                strRegexTagStart = "<(?<TagName>" + TagName + ")(>|\\s+[^>]*>)";
            }
            else
                strRegexTagStart = "<(?<TagName>" + TagName + ")--";
            MatchCollection theMatchCollection = Regex.Matches(Source, strRegexTagStart, regexOptions);
            ArrayList arrayList = new ArrayList();
            foreach (Match match in theMatchCollection)
            {
                // The index of the name group minus one is the position of "<", so GetTagByName
                // sees text starting at this tag and matches this element first.
                arrayList.Add(GetTagByName(TagName, Source.Substring(match.Groups["TagName"].Index - 1)));
            }
            return (string[])arrayList.ToArray(typeof(string));
        }

        /// <summary>
        /// Unlike the other helpers this is an instance method. It lists elements for every start
        /// tag in document order; closing tags are skipped because the tag name may not begin with
        /// "/".
        /// </summary>
        public string[] GetAllTags(string Source)
        {
            string strRegexTagStart = "<(?<Comment>!?)(?<Tag>[^>/\\s]+)(>|\\s+[^>]*>)";
            MatchCollection theMatchCollection = Regex.Matches(Source, strRegexTagStart, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            ArrayList arrayList = new ArrayList();
            for (int i = 0; i < theMatchCollection.Count; i++)
            {
                string TagName;
                // A leading "!" marks a comment or declaration, which is looked up under the name
                // "!" so that the comment pattern is used.
                if (theMatchCollection[i].Groups["Comment"].Value == "")
                {
                    TagName = theMatchCollection[i].Groups["Tag"].Value;
                }
                else
                {
                    TagName = "!";
                }
                arrayList.Add(GetTagByName(TagName, Source.Substring(theMatchCollection[i].Index)));

            }
            return (string[])arrayList.ToArray(typeof(string));
        }

        /// <summary>
        /// Builds the pattern for one whole element: a comment runs to "--&gt;", a doctype or br is
        /// a single tag, and any other tag runs from its start tag to the nearest close tag, which
        /// the backreference \1 ties to the same name.
        /// </summary>
        private static string GetExpressionForTagContents(string strTagName)
        {
            string ExpressionForTagContents;
            if (strTagName == "!")
            {
                ExpressionForTagContents = "<!.*?-->";
            }
            else if (string.Compare(strTagName, "!doctype", true) == 0)
            {
                ExpressionForTagContents = "<!doctype.*?>";
            }
            else if (string.Compare(strTagName, "br", true) == 0)
            {
                ExpressionForTagContents = "<br\\s*/?\\s*>";
            }
            else
                ExpressionForTagContents = "<(" + strTagName + ")(>|\\s+[^>]*>).*?</\\1\\s*>";
            return ExpressionForTagContents;
        }
        /// <summary>
        /// Tries the whole-element pattern first. If nothing matches, it returns the start tag plus
        /// the one following character that is not "&lt;". If that fails too, the result is "",
        /// because a failed Match has an empty Value.
        /// </summary>
        private static string GetTagByName(string strTagName, string strSource)
        {
            string strRegexTagContents = GetExpressionForTagContents(strTagName);
            //Match a start tag as a backup.
            string strRegexTagStart = "<" + strTagName + "(>|\\s+[^>]*>)[^<]";
            RegexOptions regexOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;
            Match theMatch = Regex.Match(strSource, strRegexTagContents, regexOptions);
            return (theMatch.Value == "") ? ((theMatch = Regex.Match(strSource, strRegexTagStart, regexOptions)) == null) ? strSource : theMatch.Value : theMatch.Value;
        }
        /// <summary>
        /// Removes comments so that searches ignore commented-out markup.
        /// </summary>
        private static string StripComments(string strSource)
        {
            Regex theRegex = new Regex(GetExpressionForTagContents("!"), RegexOptions.Singleline);
            return theRegex.Replace(strSource, "");
        }

        /// <summary>
        /// Applies the replacement table in the SpecialChars resource. Each non-empty line holds a
        /// pattern, a space and its replacement, and the lines are applied in order as
        /// case-insensitive regex replacements. A line with no space makes IndexOf return -1, and
        /// the Substring call then throws.
        /// </summary>
        private static string ISOtoASCII(string strText)
        {
            string[] sLines = Properties.Resources.SpecialChars.Split(new string[] { "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in sLines)
            {
                string Found = line.Substring(0, line.IndexOf(" ")).Trim();
                string Replace = line.Substring(line.IndexOf(" ")).Trim();
                strText = Regex.Replace(strText, Found, Replace, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            return strText;
        }
        /// <summary>
        /// Returns the head element as found by GetTagByName, including its fallback.
        /// </summary>
        public static string Head(string Source)
        {
            return GetTagByName("Head", Source);
        }
        /// <summary>
        /// Returns the title element's text with its tags removed and outer whitespace trimmed.
        /// </summary>
        public static string Title(string Source)
        {
            string NewSource = StripComments(Source);
            NewSource = GetTagByName("Title", NewSource); // Get <Title></Title>

            string strRegexHTMLTags = "<[^>]*>";
            NewSource = Regex.Replace(NewSource, strRegexHTMLTags, "");
            return NewSource.Trim();
        }
        public static string Body(string Source)
        {
            string NewSource = GetTagByName("Body", Source);
            // Without a body element the whole source is used, so fragments still yield text.
            return NewSource == "" ? Source : NewSource;
        }
        /// <summary>
        /// Works in order: take the body, drop comments and scripts, and replace tags with spaces
        /// so adjacent words do not merge. Entities then go through ISOtoASCII, with "&amp;amp;"
        /// handled last, so "&amp;amp;lt;" ends up as "&amp;lt;" and not "&lt;".
        /// </summary>
        public static string Text(string Source)
        {
            RegexOptions regexOptions = RegexOptions.Singleline | RegexOptions.IgnoreCase;

            string NewSource = Body(Source);
            NewSource = StripComments(NewSource);
            string strRegexSCRIPTTags = GetExpressionForTagContents("SCRIPT");
            NewSource = Regex.Replace(NewSource, strRegexSCRIPTTags, "", regexOptions);

            string strRegexHTMLTags = "<[^>]*>";
            NewSource = Regex.Replace(NewSource, strRegexHTMLTags, " ", regexOptions);
            NewSource = ISOtoASCII(NewSource);
            NewSource = Regex.Replace(NewSource, "&amp;", "&", regexOptions);
            MatchCollection pairs;
            // Each pass replaces non-overlapping pairs of whitespace with one space, and passes
            // repeat until no pair is left. Five spaces go 5→3→2→1, while a single newline stays
            // as it is.
            do
            {
                NewSource = Regex.Replace(NewSource, "\\s\\s", " ");
                pairs = Regex.Matches(NewSource, "\\s\\s");
            } while (pairs.Count > 0);
            return NewSource.Trim();
        }
    }
}
