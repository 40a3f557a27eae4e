/*
 * Supplies the program's interface texts, messages and help paragraphs in German and English as
 * public static string fields on one class that has no methods. Each text is a pair of fields
 * whose names share a stem and end in DE for German or EN for English, so a caller picks one by
 * language and reads the field directly. Several fields are built during type initialization by
 * joining literals with the shared pieces newLine and dQ, so the order of the declarations affects
 * their values. The fields are static but not readonly, so a reassignment anywhere is seen by
 * every later reader.
 */
using System;
using System.Linq;

namespace DiaCleaner
{
    /// <summary>
    /// Every member is static, so texts are read through the class name, for example
    /// LangConstants.startMsgEN, and no instance is needed.
    /// </summary>
    public class LangConstants
    {
        /// <summary>
        /// A fixed carriage return plus line feed pair, not Environment.NewLine, used as the
        /// paragraph break in the help texts. Static field initializers run in declaration order,
        /// so this field must stay above every field that uses it. If it were moved below them,
        /// those initializers would read null, which string concatenation treats as empty, and the
        /// paragraphs would run together.
        /// </summary>
        public static string newLine = "\r\n";
        /// <summary>
        /// A single double quote character used to wrap menu paths and button names inside
        /// messages. The ordering rule for newLine applies here too: the quotes around
        /// file-&gt;search start image in startMsgEN appear only because dQ is already set when
        /// that initializer runs.
        /// </summary>
        public static string dQ = "\"";
        /// <summary>
        /// Each text is stored twice under one stem, and a new text needs both the DE and the EN
        /// field so that both languages stay complete.
        /// </summary>
        public static string selWinCleanDE = "Teilbild für Reinigung";
        public static string selWinCleanEN = "Image section for cleaning";

        /// <summary>
        /// The paired colDefined and noColSel texts below begin and end with a space, so they keep
        /// a gap from any text placed before or after them.
        /// </summary>
        public static string selColorDE = "Rechte Maustaste wählt Farbe";
        public static string selColorEN = "right mouse button selects color";

        public static string colDefinedDE  = " Farbersetzung definiert ! ";
        public static string colDefinedEN  = " correction color defined ! ";

        public static string noColSelDE  = " keine Farbe gewählt! ";
        public static string noColSelEN  = " no color selected! ";

        public static string chgResetDE  = "Änderungen zurückgesetzt" ;
        public static string chgResetEN  = "all changes reset";

        public static string undoChangeDE  = "Grundstellung" ;
        public static string undoChangeEN  = "undo changes";

        public static string applyChangeDE  = "Übernehmen" ;
        public static string applyChangeEN  = "apply changes";

        public static string notAvailDE  = "nicht verfügbar" ;
        public static string notAvailEN  = "not available";

        public static string cantReadDE  = " Diese Datei konnte nicht gelesen werden. Das Bild ist möglicherweise beschädigt.";
        public static string cantReadEN  = " This file could not be read. The image is probably damaged.";

        public static string logHeaderDE = " Inhalt der Logdatei" ;
        public static string logHeaderEN = " Content of the logfile" ;

        public static string itemString2DE  = "Ende der aktuellen Log-Einträge " ;
        public static string itemString2EN  = "End of the actual logfile entires " ;

        public static string fileMITDE  = "Datei" ;
        public static string fileMITEN  = "File" ;

        /// <summary>
        /// These labels name the target language rather than the current one: the DE text offers
        /// English and the EN text offers German.
        /// </summary>
        public static string switchLanMITDE  = "Auf Englisch wechseln" ;
        public static string switchLanMITEN  = "Switch to German" ;

        public static string searchfileMITDE  = "Satrtbild suchen" ;
        public static string searchfileMITEN  = "Search start image" ;

        public static string manualPathMITDE  = "Startdateipfadnamen eingeben" ;
        public static string manualPathMITEN  = "Enter start file path name" ;

        public static string savePathMITDE  = "Sicherungspfad festlegen" ;
        public static string savePathMITEN  = "Set save directory" ;

        public static string hideSelBTNDE  = "Ausblenden" ;
        public static string hideSelBTNEN  = "hide selection" ;

        public static string showLogFileDE  = "Logdateiinhalt anzeigen" ;
        public static string showLogFileEN  = "Show Logfile content" ;

        public static string clearLogFileDE  = "Logdateiinhalt löschen" ;
        public static string clearLogFileEN  = "Erase Logfile content" ;

        public static string endAppDE  = "Beenden" ;
        public static string endAppEN  = "Exit" ;

        public static string helpMITDE  = "Hilfe" ;
        public static string helpMITEN  = "Help" ;

        public static string cleanHelpMITDE  = "Dia-Clean Hilfe" ;
        public static string cleanHelpMITEN  = "Dia-Clean Help" ;

        public static string aboutHelpMITDE  = "Über Dia-Clean Dialog" ;
        public static string aboutHelpMITEN  = "About Dia-Clean Dialog" ;

        public static string imgPathLBLDE  = "Bild-Pfad" ;
        public static string imgPathLBLEN  = "Image path" ;

        public static string imgSizeLBLDE  = "Bildgröße (px)" ;
        public static string imgSizeLBLEN  = "Imagesize (px)" ;

        public static string rereadBTNDE  = "neu lesen" ;
        public static string rereadBTNEN  = "reread img" ;

        public static string resetBTNDE  = "Bild zurücksetzen" ;
        public static string resetBTNEN  = "reset image" ;

        public static string backBTNDE  = "rückwärts" ;
        public static string backBTNEN  = "backward" ;

        public static string advanceBTNDE  = "vorwärts" ;
        public static string advanceBTNEN  = "foreward" ;

        /// <summary>
        /// Built once during type initialization from three literals and two copies of dQ. The EN
        /// value reads: DiaCleaner Mainprogram started. Please select the start image via menu item
        /// "file-&gt;search start image" !, with the leading space kept from the first literal.
        /// </summary>
        public static string startMsgDE  = " DiaCleaner Hauptprogramm gestartet. Bitte das Startbild über den Meüpunkt " + dQ + "Datei->Startbild suchen" + dQ + " auswählen!";
        public static string startMsgEN  = " DiaCleaner Mainprogram started. Please select the start image via menu item " + dQ + "file->search start image" + dQ + " !";

        /// <summary>
        /// Uses the same quoted menu path as startMsg, so renaming that menu item means editing
        /// both pairs.
        /// </summary>
        public static string noStartImgDE  = "Keine Startbilddatei ausgewählt ! Startbild über den Menüpunkt " + dQ + "Datei->Startbild suchen" + dQ + " auswählen!";
        public static string noStartImgEN  = "No start image selected ! Select start image via menu item " + dQ + "file->search start image" + dQ + "!";

        /// <summary>
        /// Ends in a colon and a space so that a path can be appended directly, for example "start
        /// image is: " + a path.
        /// </summary>
        public static string startImgDE  = "Startbild ist: " ;
        public static string startImgEN  = "start image is: " ;

        public static string fileDlgTitelDE  = "Bilderdatei suchen" ;
        public static string fileDlgTitelEN  = "Search image file " ;

        public static string menuItemDE  = "Menüelement" ;
        public static string menuItemEN  = "menu item" ;

        /// <summary>
        /// The quoted field name is meant to match the text of imgPathLBL in each language, so both
        /// should be changed together.
        /// </summary>
        public static string manualPathDE  = " Bitte Pfad zum ersten Bild im Feld " + dQ + "Bilder-Pfad" + dQ + " über die Tastatur eingeben! ";
        public static string manualPathEN  = " Please enter path to the first image into field " + dQ + "Image path" + dQ + " via the keybooard! ";

        /// <summary>
        /// Names the two ways of closing the program. They fit the gap between pgmEnd and conFin
        /// below.
        /// </summary>
        public static string winXbtnDE  = "Fenster X Schaltfläche" ;
        public static string winXbtnEN  = "window X button" ;

        public static string exitBtnDE  = "Exit Schaltfläche" ;
        public static string exitBtnEN  = "Exit button" ;

        /// <summary>
        /// A fragment with a space at each end. Joined as pgmEndEN + exitBtnEN + conFinEN, it gives
        /// " Program via Exit button terminated", with the boundary spaces of the pieces forming
        /// the gaps.
        /// </summary>
        public static string pgmEndDE  = " Programm mittels ";
        public static string pgmEndEN  = " Program via ";

        public static string conFinDE  = " beendet";
        public static string conFinEN  = " terminated";

        /// <summary>
        /// Like startImg, this ends in ": " so a path typed by the user can follow directly.
        /// </summary>
        public static string manPathDE  = "Manuell vorgegebener Pfad ist: " ;
        public static string manPathEN  = "Manually provided path is: " ;

        public static string invImgDE  = " Kein gültiges Bild ausgewählt.  ";
        public static string invImgEN  = " No valid image selected.  ";

        public static string lastImgDE  = " Das letzte Bild der Bildfolge ist angezeigt.  ";
        public static string lastImgEN  = " The last image has been presented.  ";

        /// <summary>
        /// Ends with "= " so an image name can be appended.
        /// </summary>
        public static string newImgDE  = " Neuer Bildname = ";
        public static string newImgEN  = " New image name = ";

        /// <summary>
        /// The message contains no count, so changing the limit on cleaning areas needs no edit to
        /// this text.
        /// </summary>
        public static string maxcleanDE  = "Maximalzahl der Reinigungsbereiche erreicht. Bitte Bild speichern und über Schaltfläche"  + dQ + "Neuaufruf" + dQ + " erneut aufrufen !";
        public static string maxcleanEN  = "Maximal number of cleaning areas reached. Please save image and read image again via button " + dQ + "reread" + dQ + " !";

        public static string fldrDlgDE  = "Bitte den Ordner für die Speicherung geänderter Bilder auswählen.";
        public static string fldrDlgEN  = "Please select the directory in which the images shall be stored.";

        /// <summary>
        /// saveFldr ends with ": " for an appended folder path, while noSaveFldr is a complete
        /// sentence that stands alone.
        /// </summary>
        public static string saveFldrDE  = "Festgelegter Sicherungspfad: ";
        public static string saveFldrEN  = "Determined save directory path: ";

        public static string noSaveFldrDE  = "Kein Sicherungspfad festgelegt.";
        public static string noSaveFldrEN  = "no save directory path selected.";

        public static string imgResetDE  = "Bild auf Ausgangszustand zurückgesetzt !";
        public static string imgResetEN  = "image reset to original state !";

        public static string selWinHiddenDE  = "Selektionsfenster versteckt.";
        public static string selWinHiddenEN  = "selection window hidden.";

        public static string noActCorrDE  = "Keine aktive Korrektur vorhanden.";
        public static string noActCorrEN = "no active correction available.";

        public static string logCleanedDE = " Inhalt der Logdatei gelöscht.";
        public static string logCleanedEN = " Content of logfile erased.";

        /// <summary>
        /// A fragment for save reports. Joined as actImageEN + a name + saveOKEN with the name
        /// a.jpg, it gives " -&gt; image a.jpg successfully stored back".
        /// </summary>
        public static string actImageDE = " -> Bild ";
        public static string actImageEN = " -> image ";

        public static string saveOKDE = " erfolgreich zurück gespeichert";
        public static string saveOKEN = " successfully stored back";

        /// <summary>
        /// Ends with "Thrown exception: " so the exception's text can be appended directly after
        /// the file name and this phrase.
        /// </summary>
        public static string saveNotOKDE = " wurde wegen IO-Fehler nicht gespeichert. Aufgetretene Ausnahme: ";
        public static string saveNotOKEN = " has not been stored back due to an I/O errory. Thrown exception: ";

        /// <summary>
        /// The text states the expected trim input as four semicolon-separated values in the order
        /// left, top, right, bottom.
        /// </summary>
        public static string wrongBorderDE = " Falsche Format für Trimmeingabe. 4 Werte durch Semicolon getrennt. Links; oben; rechts; unten !";
        public static string wrongBorderEN = " Wrong format for trimminput. 4 values semicolon seperated. Left; top; right, bottom ! ";

        /// <summary>
        /// Both languages name the INI file and the log file as possibly locked by another process.
        /// </summary>
        public static string ex1DE = "DiaClenaerMain - IO Exception - INI oder LOGFile gesperrt durch einen anderen Prozess";
        public static string ex1EN = "DiaClenaerMain - IO Exception - INI or LOGFile locked by another process";

        public static string windowHeadlineDE = " Dia Cleaner - Hilfe ";
        public static string windowHeadlineEN = " Dia Cleaner - Help " ;

        public static string headingDE = "Beschreibung der Aktionsreihenfolge zur Reinigen von gescannten Bildern";
        public static string headingEN = "Description of the action sequence to clean scanned images" ;

        /// <summary>
        /// A label whose letters are separated by spaces and that keeps a leading and a trailing
        /// space.
        /// </summary>
        public static string exitDE = " z u r ü c k ";
        public static string exitEN = " e x i t ";

        /// <summary>
        /// Assembled during type initialization from literals, dQ and four newLine breaks, which
        /// gives five paragraphs. Some source lines join without newLine, so their sentences
        /// continue in the same paragraph. The text refers to a red arrow and to the button text
        /// übernehmen, so those texts should stay in step with it.
        /// </summary>
        public static string help1DE = "Bildvorlagen(Diapositive oder Dianegative), die mit einem Flachbildscanner eingescannt wurden, weisen oft Schmutzflecken oder abgebildete Staubfäden auf. Diese Flecken können mit dem Werkzeug " + dQ +"DiaCleaner" + dQ + " relativ einfach und bequem aus dem Bild entfernt werden. Allerdings ist eine vollautomatische Entfernung leider nicht möglich, da es keine eindeutigen Kriterien dafür gibt, was ein Schmutzfleck oder Staubfaden oder was ein gültiges Bildelement ist!" +newLine
                                     + "Zur Entfernung von Bildstörungen ist wie folgt zu verfahren: " + newLine
                             + "Im angezeigten (etwas verkleinerten) Bild wird mit der linken Maustaste eine offensichtlich gestörte Bildstelle angeklickt (siehe roter Pfeil). Dies bewirkt, dass in der Nähe des Mausklicks ein Fenster erscheint, in dem die Bildreinigung vorgenommen wird. Der Bildausschnitt in diesem Fenster wird in originaler Größe angezeigt. " +
                             "Nun muss in diesem Fenster die Korrekturfarbe ausgewählt werden, mit der die gestörte Bildstelle korrigiert werden soll. Das geschieht durch einen rechten Mausklick auf die Stelle, deren Farbe entnommen werden soll. Günstig ist es, eine Stelle in der Nähe des verschmutzten Bildbereiches zu wählen. Die Entnahme wird in der Nachrichtenzeile angezeigt." + newLine
                             + "Jetzt kann man mit dem Mauszeiger auf den verschmutzten Bildbereich navigieren und unter gedrückt halten der linken Maustaste, den Mauszeiger  über diese Stelle bewegen. Dadurch wird die Korrekturfarbe auf den Bereich unter dem Mauszeiger übertragen." + newLine
                             + "Die bereinigten Bildpixel werden auf das Originalbild übertragen, sobald die Schaltfläche " + dQ + "übernehmen"+ dQ + " betätigt worden ist.";

        /// <summary>
        /// Contains one newLine, so it forms two paragraphs. It follows help1DE in reading order
        /// and explains that scaling between the displayed image and the full-size image can leave
        /// stains partly uncleaned.
        /// </summary>
        public static string help2DE = "Da die Koordinaten der Pixel aus dem etwas verkleinerten angezeigten Bild auf die Koordinaten im originalgroßen Bild umgerechnet weden müssen, kann es vorkommen, dass die Verschmutzung nicht vollständig " + dQ + "ausradiert"+ dQ + " worden ist. Man sollte also beim korrigieren  mit der Maus relativ größzügig über die verschmutzte Stelle hinaus fahren." + newLine +
                                      "Sind die verschmutzten Bildteile eines Korrekturfensters gereinigt, dann kann man mit einem anderen verschmutzeten Bildbereich fortfahren, bis alle Schmutzstellenbereinigt sind. Die korrigierten Bereiche werden durch rote Rechteck im Bild angezeigt."  ;

        /// <summary>
        /// The English counterpart of help1DE. Its source lines are split in other places, but it
        /// also has four newLine breaks and therefore five paragraphs, so the two languages show
        /// the same paragraph layout.
        /// </summary>
        public static string help1EN = "Images (transparencies or negatives), which are scanned with a flatbed scanner or "
                + "a digatal video device normally show dirt and fluff stains.This stains can easily be removed with the "
                + "tool " + dQ + "DiaCleaner" + dQ + " from the images. Unfortunately a completely automatic removal of stains is not "
                + "possible, because there exist no strong and unique criteria of what is a stain and what is a valid image element ! "+newLine
                + "To remove the image distortions follow this description: " + newLine
                + "In the presented (a little downscaled) image mark with the left mousebutton an obviously dirty image area (see red arrow).This triggers the appearance of a small window in the vicinity of this dirty area in which the cleaning has to be performed. "
                + "The image area in this window is presented in its original size. Now you have to select the correction color with which the distorted area has to be corrected. This is done with a right mouseclick onto the position from which the color should be extracted. It is good practice to select a postion close to the dirty area. The extraction is reported in the message line."+newLine
                + "Now you can keep down the left mouse button and hover around the dirty area with the cursor to replace the dirt with the correction color. "+newLine
                + "As soon as the left mouse button is released and the " + dQ + "apply (übernehmen)" + dQ + " is klicked, the corrected pixels will be applied to the original image." ;

        /// <summary>
        /// Like help2DE, it contains a single newLine and yields two paragraphs. Its quoted word
        /// includes the period, because dQ is appended after "cleaned.".
        /// </summary>
        public static string help2EN = "As the coordinates of the pixels from the downscaled image have to "
                + "be converted to the coordinates of the image in original size, it can happen, that the dirty area is not "
                + "completely " + dQ + "cleaned." + dQ + " You therefore should hover araound with the relatively spacious, to "
                + "cover also the pixels very close to the dirty ones."+newLine
                + "If the dirty spots of one image area cleaned, you can continue with another "
                + "diry area until you have cleaned the image completely. The cleaned areas are "
                + "markedby red rectangulars in the original image." ;

    }
}
