/*
 * Installs the SimpleMail package. It derives the install root, checks the screen width, and
 * refuses narrow screens. Otherwise it extracts the libraries, icon, config and images into bin,
 * Desktop, Applications and the current skin's Art folders, and creates the mail folders. Both
 * branches end by calling API.Remove.
 */
namespace ipkg {
    using System.IO;
    using Microsoft.VisualBasic;
    
    public class Install {
        
        /// <summary>
        /// Install root ending in a separator. Every path is built by appending to it, so it must
        /// be set before any SaveEResource call.
        /// </summary>
        public static string AppPath;
        
        /// <summary>
        /// Used in the message text and as the name of the bin\SimpleMail.install list file.
        /// </summary>
        public static string Name = "SimpleMail";

        public static void Main() {
            AppPath = System.IO.Path.GetDirectoryName(global::System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Drops the last three characters, assuming the executable sits in a three-letter
            // folder such as bin. For example, "\Storage\OS\bin" becomes "\Storage\OS\".
            AppPath = AppPath.Substring(0, (AppPath.Length - 3));
            // Must run before the comparison below, since VGA is null until then.
            API.CheckResolution();
            if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(API.VGA, "32", false) == 0)) {
                // qvga users
                Interaction.MsgBox((Name + " ipkg is designed only for VGA devices"), Microsoft.VisualBasic.MsgBoxStyle.OkOnly, null);
                API.Remove();
            }
            else {
                // base dosyalar
                
                API.SaveEResource("ipkg.nsoftware.IPWorksSSLCF.Pops.dll", "bin\\", 0, "");
                API.SaveEResource("ipkg.nsoftware.IPWorksSSLCF.Smtps.dll", "bin\\", 0, "");
                API.SaveEResource("ipkg.SimpleMail.sos", "bin\\", 0, "");
                API.SaveEResource((("ipkg." + API.VGA)
                                + ".SimpleMail.ico"), "Desktop\\", 0, "");
                // "ipkg.64.SimpleMail.64.conf" loses its "ipkg.64." prefix and is written as
                // Applications\SimpleMail.64.conf.
                API.SaveEResource((("ipkg." + (API.VGA + ".SimpleMail."))
                                + (API.VGA + ".conf")), "Applications\\", 0, "");
                // Each image lands in Applications\SimpleMail.<VGA>\ under its bare name, for
                // example 1010.gif.
                API.SaveEResource((("ipkg." + (API.VGA + ".1010."))
                                + "gif"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");
                API.SaveEResource((("ipkg." + (API.VGA + ".1011."))
                                + "gif"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");
                API.SaveEResource((("ipkg." + (API.VGA + ".1012."))
                                + "gif"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");
                API.SaveEResource((("ipkg." + (API.VGA + ".1013."))
                                + "gif"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");
                API.SaveEResource((("ipkg." + (API.VGA + ".1014."))
                                + "gif"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");
                API.SaveEResource((("ipkg." + (API.VGA + ".wiz1."))
                                + "jpg"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");
                API.SaveEResource((("ipkg." + (API.VGA + ".1."))
                                + "gif"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");
                API.SaveEResource((("ipkg." + (API.VGA + ".2."))
                                + "gif"), ("Applications\\SimpleMail." + (API.VGA + "\\")), 0, "");

                // These folders are created directly, so they are not logged in the .install list.
                Directory.CreateDirectory((Install.AppPath + "Mail"));
                Directory.CreateDirectory((Install.AppPath + "Mail\\Inbox0"));
                Directory.CreateDirectory((Install.AppPath + "Mail\\Outbox0"));

                // A missing kernel.conf throws out of Main uncaught. A missing Skin key yields "",
                // which places the art under "Art\\ico\".
                string currskin = API.ReadFromINI((Install.AppPath + "bin\\kernel.conf"), "Skin");
                // A value of "Default.conf" becomes the folder name "Default".
                currskin = currskin.Replace(".conf", "");
                
                // The ".ico." replace argument strips the whole prefix, so the file is saved as
                // 592.gif.
                API.SaveEResource((("ipkg." + (API.VGA + ".ico."))
                                + "592.gif"), ("Art\\" + (currskin + "\\ico\\")), 0, ".ico.");
                // "ipkg.64.app.3.592.1.gif" is saved as 592.1.gif in Art\<skin>\app\3\.
                API.SaveEResource((("ipkg." + (API.VGA + ".app.3."))
                                + "592.1.gif"), ("Art\\" + (currskin + "\\app\\3\\")), 0, ".app.3.");
                API.SaveEResource((("ipkg." + (API.VGA + ".app.3."))
                                + "592.2.gif"), ("Art\\" + (currskin + "\\app\\3\\")), 0, ".app.3.");
                

                // Runs only after every resource and folder above has been handled.
                API.Remove();

            }
        }
    }
}
