/*
 * Opens the compiled-help file for the current UI language. It reads ExecLang.xml from the
 * executable's folder and looks for an element named exactly as CultureInfo.CurrentUICulture.Name,
 * such as "de-DE". Its text becomes a path appended to that folder, and the result is passed to
 * hh.exe through Interaction.Shell. If no such element has text, the text of the OtherLanguages
 * element is used instead. LogString gathers diagnostic lines as the file is parsed.
 */
using System.IO;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Globalization;
using System.Xml;

namespace HelpLaunch
{
    internal static class HelpLaunch
    {

        [STAThread]
        public static void Main()
        {
            string LogString = "CurrentUICulture.DisplayName:" + CultureInfo.CurrentUICulture.DisplayName + "\r\n";
            LogString = LogString + "CurrentUICulture.EnglishName:" + CultureInfo.CurrentUICulture.EnglishName + "\r\n";
            LogString = LogString + "CurrentUICulture.Name:" + CultureInfo.CurrentUICulture.Name + "\r\n";
            LogString = LogString + "CurrentUICulture.NativeName:" + CultureInfo.CurrentUICulture.NativeName + "\r\n";
            LogString = LogString + "CurrentUICulture.ThreeLetterISOLanguageName:" + CultureInfo.CurrentUICulture.ThreeLetterISOLanguageName + "\r\n";
            LogString = LogString + "CurrentUICulture.ThreeLetterWindowsLanguageName:" + CultureInfo.CurrentUICulture.ThreeLetterWindowsLanguageName + "\r\n";
            LogString = LogString + "CurrentUICulture.TwoLetterISOLanguageName:" + CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + "\r\n";
            LogString = LogString + "CurrentUICulture.LCID.ToString:0x" + Conversion.Hex(CultureInfo.CurrentUICulture.LCID) + "\r\n";
            string ExecutableFilePath = default;
            string CurrentElementNameStr = default;
            string ElseCaseExecutableFilePath = default;
            // The path is joined by plain concatenation, so the file must sit directly beside the
            // executable and be named ExecLang.xml.
            var XMLFileName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + @"\ExecLang.xml";
            // Without the language file there is no help to open: the program exits without a message.
            if (!File.Exists(XMLFileName))
                return;
            var XMLFileStream = new FileStream(XMLFileName, FileMode.OpenOrCreate, FileAccess.Read, FileShare.Read);
            XmlReader reader = XmlReader.Create(XMLFileStream);
            LogString = "";
            CurrentElementNameStr = "";
            ExecutableFilePath = "";
            ElseCaseExecutableFilePath = "";

            // This is set only by text inside the element for the current culture, and it alone
            // decides whether the OtherLanguages path replaces it after parsing.
            bool LanguageNameFound = false;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    // The name is cleared only when the element that closes is the current
                    // culture's element. This keeps text read after that element from overwriting
                    // the path already taken from it.
                    case XmlNodeType.EndElement:
                        {
                            // Ordinal comparison is case-sensitive, so an element named "de-de"
                            // does not match a culture named "de-DE".
                            if (string.CompareOrdinal(CurrentElementNameStr, CultureInfo.CurrentUICulture.Name) == 0)
                            {
                                CurrentElementNameStr = "";
                            }

                            break;
                        }

                    case XmlNodeType.Text:
                        {
                            // If several text nodes match, each one overwrites ExecutableFilePath,
                            // so the last one wins.
                            if (string.CompareOrdinal(CurrentElementNameStr, CultureInfo.CurrentUICulture.Name) == 0)
                            {
                                LogString = "CurrentElementNameStr:" + CurrentElementNameStr + "\r\n";
                                LogString = LogString + "CurrentUICulture.Name:" + CultureInfo.CurrentUICulture.Name + "\r\n";
                                LogString = LogString + "XmlNodeType.Text: reader.Value=" + reader.Value + "\r\n";


                                // The directory is joined to the element text with no separator
                                // added, so each text value in ExecLang.xml must start with a
                                // backslash. For example, "C:\App" plus "\Help\de-DE.chm" gives
                                // C:\Windows\hh.exe "C:\App\Help\de-DE.chm", quoted as the folder may
                                // hold spaces.
                                ExecutableFilePath = "C:\\Windows\\hh.exe \"" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + reader.Value + "\"";
                                LogString = LogString + "ExecutableFilePath=" + ExecutableFilePath + "\r\n";
                                LanguageNameFound = true;
                            }

                            // This name is not cleared at its end tag; a later Element node
                            // replaces it before any further text is read.
                            if (string.CompareOrdinal(CurrentElementNameStr, "OtherLanguages") == 0)
                            {
                                LogString = "CurrentElementNameStr:" + CurrentElementNameStr + "\r\n";
                                LogString = LogString + "CurrentUICulture.Name:" + CultureInfo.CurrentUICulture.Name + "\r\n";
                                LogString = LogString + "XmlNodeType.Text: reader.Value=" + reader.Value + "\r\n";


                                ElseCaseExecutableFilePath = "C:\\Windows\\hh.exe \"" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + reader.Value + "\"";
                                LogString = LogString + "ElseCaseExecutableFilePath=" + ElseCaseExecutableFilePath + "\r\n";
                            }

                            break;
                        }

                    // Only the most recent start tag's name is kept. Nesting is not tracked, so
                    // text belongs to whichever element opened last.
                    case XmlNodeType.Element:
                        {
                            CurrentElementNameStr = reader.Name;
                            break;
                        }
                    // Node types without a case, such as CDATA, are ignored. Only plain text nodes
                    // can supply a path.
                    case XmlNodeType.Whitespace:
                        {
                            break;
                        }

                    case XmlNodeType.XmlDeclaration:
                        {
                            break;
                        }

                    case XmlNodeType.Attribute:
                        {
                            break;
                        }

                    case XmlNodeType.Comment:
                        {
                            break;
                        }
                }
            }

            // If neither element had text, ElseCaseExecutableFilePath is still "". Shell then
            // receives an empty command, and the catch below absorbs the failure.
            if (!LanguageNameFound)
            {
                ExecutableFilePath = ElseCaseExecutableFilePath;
            }
            try
            {
                // Shell starts hh.exe without waiting for it, so Main returns as soon as the
                // process is launched.
                Interaction.Shell(ExecutableFilePath, AppWinStyle.NormalFocus);
            }
            catch (Exception error)
            {
                // The error is recorded in the Visual Basic Err state and cleared at once, so a
                // failed launch ends the program with no message.
                ProjectData.SetProjectError(error);
                ProjectData.ClearProjectError();
            }
        }
    }
}
