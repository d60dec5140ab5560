/*
 * Prepares the export window when it loads, and the steps run in a fixed order. Nine export
 * options are built and bound to lstExportOptionList with the first one selected. The browse
 * handler then fills treeView, and its top-level nodes are handed to BuildTreeNodeList to fill
 * Nodelist before a Cmbfolderdefine entry is chosen. Last, DefineCommonFolder is filled with
 * folder-name pairs grouped by the values Inbox, Sent, Sent Items, Outbox, Draft, Deleted Items
 * and Junk, followed by entries that map a name to itself. Each option's ExportOption text is what
 * button2_Click later lower-cases into exportFormatKey.
 */
using System;
using System.Windows.Forms;


namespace braroNix
{
    public partial class ExportData : Form
    {
        /// <summary>
        /// Runs once for each new form instance. It fills the export-option list, loads the folder
        /// tree, and builds the folder-name table. The _explist additions and the table Add calls
        /// below only ever append, so running this again on the same instance would duplicate the
        /// options and make the first repeated table key throw.
        /// </summary>
        private void ExportData_Load(object sender, EventArgs e)
        {
            #region " Items to list on left hand panel on create PST window "

            // Only this first option, Email, starts with exportcheck set. Every other option is
            // created unchecked, so mail is the one item kind preselected for export.
            ExportDataOption o = new ExportDataOption(); o.exportcheck = true;
            // Every literal in this method goes through Uri.UnescapeDataString, which turns any
            // percent sign followed by two hex digits into the character it encodes. A label or
            // folder name that needs a literal percent sign must be written as %25. Text with no
            // percent escapes comes back unchanged.
            o.ExportOption = Uri.UnescapeDataString("Email"); o.ExportDesc = Uri.UnescapeDataString("Copy selected email to PST file");
            // Each option is a fresh ExportDataOption filled before its Add, and o is pointed at a
            // new instance before the next option's fields are set. Filling Calendar and the
            // options after it therefore cannot alter the Email entry already held in _explist.
            _explist.Add(o);
            // The order of these Add calls sets each option's position in the list. Code that
            // selects options by index depends on Email staying first.
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Calendar"); o.ExportDesc = Uri.UnescapeDataString("Copy selected Calendar to PST file");
            // Only ExportOption reaches exportFormatKey: button2_Click lower-cases it, so
            // selecting this row yields the key "calendar". That handler never reads ExportDesc,
            // so editing a description changes no key.
            _explist.Add(o);
            // This row gives the key "tasks". button2_Click enables grpPSTSplit only when the key
            // equals one coded value and disables it for every other key, so each option's text
            // decides whether the PST split group is usable.
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Tasks"); o.ExportDesc = Uri.UnescapeDataString("Copy selected Tasks to PST file");
            _explist.Add(o);
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Notes"); o.ExportDesc = Uri.UnescapeDataString("Copy selected Notes to PST file");
            _explist.Add(o);
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Contacts"); o.ExportDesc = Uri.UnescapeDataString("Copy selected Contacts to PST file");
            _explist.Add(o);
            // Selecting this row sets exportFormatKey to "journal", which is the text with its
            // capital J lowered.
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Journal"); o.ExportDesc = Uri.UnescapeDataString("Copy selected Journal to PST file");
            _explist.Add(o);
            // This option's text does not follow the "Copy selected" pattern of the others.
            // Compare it exactly as written if anything matches on it.
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Non DBX"); o.ExportDesc = Uri.UnescapeDataString("Copy other atachments to PST file");
            // button2_Click turns this option into the key "non dbx", and the space between the
            // words is kept.
            _explist.Add(o);
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Sent Item"); o.ExportDesc = Uri.UnescapeDataString("Copy selected Sent Items to PST file");
            _explist.Add(o);
            o = new ExportDataOption(); o.ExportOption = Uri.UnescapeDataString("Outbox Item"); o.ExportDesc = Uri.UnescapeDataString("Copy selected Outbox Items to PST file");
            // After this Add, _explist holds nine options, and the AddObjects call below places
            // all of them in the list view at once.
            _explist.Add(o);

            // Selecting index 0 needs the list to hold at least one option. The Email entry above
            // guarantees that, and it also makes Email the item highlighted when the window opens.
            lstExportOptionList.AddObjects(_explist); lstExportOptionList.SelectedIndex = 0;
            #endregion

            // The flag is cleared before the browse handler is called. Whatever that handler does
            // differently on the first tree load is therefore skipped during this call.
            isFirstTreeLoad = false;
            // select_rooth and the enabled button must be set before the handler is invoked
            // directly. The sender and event arguments are null here, so the handler must not read
            // them.
            select_rooth = Uri.UnescapeDataString("All Folders and Items"); cmd_save_location_path.Enabled = true; btnbrows_Click(null,null);
            // FindString does a prefix match that ignores case and returns -1 when no item starts
            // with this text. Assigning -1 to SelectedIndex clears the selection instead of
            // throwing.
            int index = Cmbfolderdefine.FindString(Uri.UnescapeDataString("Unspecified"));


            // Setting SelectedIndex raises SelectedIndexChanged whenever the value changes. Any
            // handler on Cmbfolderdefine therefore runs here, before Nodelist is built, and again
            // at the later assignment of index 3 if that differs from this one.
            Cmbfolderdefine.SelectedIndex = index;

            // The tree is walked only after the browse call above. The node list therefore
            // reflects whatever that call placed in treeView. Only the top-level nodes are passed
            // in, so reaching child nodes is left to BuildTreeNodeList.
            foreach (TreeNode tc in treeView.Nodes)
            {
                // The same Nodelist is handed to every call, in the order of treeView.Nodes.
                // Whatever each call records there ends up in one shared collection, not in one
                // collection per top-level node.
                BuildTreeNodeList(Nodelist, tc);
            }

            // This overrides the "Unspecified" selection made above, so that earlier choice only
            // lasts while the tree list is built. Index 3 needs at least four entries in the combo
            // box, or the setter throws ArgumentOutOfRangeException.
            Cmbfolderdefine.SelectedIndex = 3;

            #region " Add item in hashtable for folder name on create PST window "
            // Several entries map a name to itself, so the lookup returns the same name for them.
            // Values are not limited to one spelling per folder: "Sent" and "Sent Items", for
            // example, are separate target values.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Inbox"), Uri.UnescapeDataString("Inbox"));
            // Lookup runs from key to value only. Basura, Basura3, Basura4 and the other Inbox
            // keys all return "Inbox", so the value alone cannot tell which source name matched.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Basura"), Uri.UnescapeDataString("Inbox"));
            // Keys are matched as whole strings, not as prefixes. "Basura3" and "Basura4" each
            // need their own entry, and a name such as "Basura2", which has none, gets no Inbox
            // value from this table.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Basura3"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Basura4"), Uri.UnescapeDataString("Inbox"));
            // The spaces inside a key are part of it. "Bandeja de entrada" matches only with
            // single spaces in those places and with no leading or trailing space.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Bandeja de entrada"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Entrante"), Uri.UnescapeDataString("Inbox"));
            // An accented letter can be stored as one precomposed character or as a base letter
            // followed by combining marks. If the table uses the default ordinal string
            // comparison, a folder name in the other form does not match this key even though it
            // looks identical on screen.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Hộp thư đến"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Beje ardietes"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Nhận Thư"), Uri.UnescapeDataString("Inbox"));
            // This generic key sends any folder named exactly "Mail" to Inbox, the same result as
            // the localized Inbox names around it.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Mail"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Rebut"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ricevute"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Innboks"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Recibidos"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Входящие"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Gel. Objects"), Uri.UnescapeDataString("Inbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Eingang"), Uri.UnescapeDataString("Inbox"));
            // This is the last key in the Inbox group. Counting the Inbox-to-Inbox entry, 18 keys
            // in the table return "Inbox".
            DefineCommonFolder.Add(Uri.UnescapeDataString("Postais recebidos"), Uri.UnescapeDataString("Inbox"));
            // This key differs from "Gel. Objects" above only by the missing space, so the two are
            // distinct keys. One maps to Inbox and this one maps to Sent.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Gel.Objects"), Uri.UnescapeDataString("Sent"));
            // The accent on this Greek key is part of its text, so a folder name typed without
            // that accent is a different string and returns nothing here.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Απεσταλμένα"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Timeloipa mhnymata"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elementy wysłane"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elemente trimise"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Gönderilmiş Öğeler"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("İleti Kutusu"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Enviados"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Itens enviados"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Mensajes enviados"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Отправленные"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Thư đã gửi"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Sendte elementer"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Få elementer"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Wysłane"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Wysłana poczta"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Saint Seáin"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Verzonden items"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Skickat"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Tadawwal"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Razisluanta"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Objetos enviados"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Bidali"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Gesendete Mail"), Uri.UnescapeDataString("Sent"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Vetilete"), Uri.UnescapeDataString("Sent"));
            // Entries from here map to "Sent Items" rather than "Sent". Code that reads the values
            // has to treat both strings if it wants every sent folder.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Enviats"), Uri.UnescapeDataString("Sent Items"));
            // Lookups in one language can land in two groups. "Verzonden items" above returns
            // "Sent", while this key returns "Sent Items", so two folders from the same source can
            // get different values.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Verzonden berichten"), Uri.UnescapeDataString("Sent Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Sendts"), Uri.UnescapeDataString("Sent Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Saadetud üksused"), Uri.UnescapeDataString("Sent Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Lähetetyt kohteet"), Uri.UnescapeDataString("Sent Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Έστάλη την"), Uri.UnescapeDataString("Sent Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elementos enviados"), Uri.UnescapeDataString("Sent Items"));
            // "Itens Enviados" and "Itens enviados" differ only in case. Both are added without a
            // duplicate-key exception, which shows the table compares keys case-sensitively. A
            // folder name is therefore matched only in the exact case listed.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Itens Enviados"), Uri.UnescapeDataString("Sent Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Poslané položky"), Uri.UnescapeDataString("Sent Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Poslane stavke"), Uri.UnescapeDataString("Sent Items"));
            // Outbox maps to itself, so a source folder already named Outbox keeps that name after
            // the lookup.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Outbox"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Bandeja de salida"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Sortant"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Hộp thư đi"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Išsiųstas paštas"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Isidingo"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Izejoši"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Uitgaande berichten"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Skrzynka nadawcza"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Postado"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Saída"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Utgående"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Pakalpojuma pasts"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Pārvietošana nodrošina"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Outlook de Benim Fikrim"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ieteikumu kaste"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Outgoing"), Uri.UnescapeDataString("Outbox"));
            // Keys are taken exactly as written, whatever they resemble. A lookup of "My Outlook
            // Shortcuts" returns "Outbox", as does "Outlook de Benim Fikrim" above.
            DefineCommonFolder.Add(Uri.UnescapeDataString("My Outlook Shortcuts"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Uppfattningar"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Akun"), Uri.UnescapeDataString("Outbox"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Fikirler"), Uri.UnescapeDataString("Outbox"));
            // The period inside this key is literal. UnescapeDataString leaves '.' untouched, so
            // only a name with the same period matches.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Pods.komentāri"), Uri.UnescapeDataString("Outbox"));
            // This is the last key mapped to Outbox, and the keys that follow map to "Draft".
            DefineCommonFolder.Add(Uri.UnescapeDataString("Projekti"), Uri.UnescapeDataString("Outbox"));
            // The target value for this group is the singular "Draft", while "Drafts" appears as a
            // key mapped to it. Any comparison against the value must use the singular form.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Bozze"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Borradores"), Uri.UnescapeDataString("Draft"));
            // Worked lookup: "Drafts" returns "Draft", and "Draft" further down also returns
            // "Draft". Both spellings of a source folder therefore end at the singular value.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Drafts"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Brouillons"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Thư nháp"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Juodraščiai"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Melnraksti"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Concepten"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Utkast"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Rascunhos"), Uri.UnescapeDataString("Draft"));
            // Like any other key in this group, a folder named exactly "Black.Hole" returns
            // "Draft", and its period is a literal character of the key.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Black.Hole"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Kladder"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Grundutkast"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Blagoslov"), Uri.UnescapeDataString("Draft"));
            // The key here is identical to its value, so a folder already named with the standard
            // name is found by the same lookup as its translations.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Draft"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Abhan congaibhe"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Rascunho"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Taslaklar"), Uri.UnescapeDataString("Draft"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Borrador"), Uri.UnescapeDataString("Draft"));
            // The Deleted Items group starts here. Its value contains a space, so anything
            // comparing against it must use "Deleted Items" in full, not "Deleted", which appears
            // further down only as a key.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Элементы удаленные"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elementy usuniûte"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elemente șterse"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Slettede elementer"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Usunięte elementy"), Uri.UnescapeDataString("Deleted Items"));
            // The periods between the letters are literal characters of this key, so only a folder
            // name with the same dots in the same places matches.
            DefineCommonFolder.Add(Uri.UnescapeDataString("K.u.s.l.d.d.e.n.s.t.a.n.d"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Törölt üzenetek"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Poistetut"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Verwijderde items"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Éléments supprimés"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Pp.eéirsap"), Uri.UnescapeDataString("Deleted Items"));
            // This key is spelled with ё. A name written with е in that position is a different
            // string and finds no entry.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Удалённые"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Предмети са куриром"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Poistetut kohteet"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Dzēstie"), Uri.UnescapeDataString("Deleted Items"));
            // "Dzēstie" above is the start of this key, but each is matched as a whole string.
            // Both therefore need their own entry, and both return "Deleted Items".
            DefineCommonFolder.Add(Uri.UnescapeDataString("Dzēstie objekti"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Své odstraněné"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Borttagna objekt"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Silinmiş öğeler"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elemen dibuang"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ηγουμενος"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elementos eliminados"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Itens Excluídos"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Čotda Suddun"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Smazané položky"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Izbrisane stavke"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Raderade objekt"), Uri.UnescapeDataString("Deleted Items"));
            // This key mixes Latin and right-to-left Arabic text. An editor may show the parts in
            // a different visual order than they are stored, and the stored character order is
            // what Add records.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Vymkt غير محذوف"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Arkadan Silinenler"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ezereztuta"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Kuñatoi"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elementos borrados"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Papelera de reciclaje"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Gelöschte Objekte"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ezabatutakoak"), Uri.UnescapeDataString("Deleted Items"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Elementet e fshira"), Uri.UnescapeDataString("Deleted Items"));
            // This key and "Borttagna objekt" above share their first word but are separate keys,
            // and both return "Deleted Items".
            DefineCommonFolder.Add(Uri.UnescapeDataString("Borttagna Mail"), Uri.UnescapeDataString("Deleted Items"));
            // Junk maps to itself and opens the Junk group, so a folder already named Junk keeps
            // its name.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Junk"), Uri.UnescapeDataString("Junk"));
            // This key and "Correo no deseado" further down differ only in case. Keeping both
            // works only because the key comparison is case-sensitive. Switching to a
            // case-insensitive comparer would make the second Add throw.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Correo No Deseado"), Uri.UnescapeDataString("Junk"));
            // The question mark is a literal character of this key. UnescapeDataString rewrites
            // only a percent sign followed by two hex digits, so the '?' is stored as written.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ligà Mess?"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Courier indésirable"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Thư rác"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Šlamštas"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Bezvērtīgs pasts"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Genee Aste"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Grondpos"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Søppelpost"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Çöp Posta"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Levél kukac"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Oříšky"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Nevyžádaná pošta"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Roskaposti"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Smeće"), Uri.UnescapeDataString("Junk"));
            // This key differs by one letter from "Courier indésirable" above. Both are separate
            // keys mapping to Junk.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Courrier indésirable"), Uri.UnescapeDataString("Junk"));
            // The hyphens in "Junk-E-Mail" are part of the key. A name written "Junk E-Mail" or
            // "Junk-Email" does not match it.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Junk-E-Mail"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Correo no deseado"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Skräppost"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Istenmeyen E Posta"), Uri.UnescapeDataString("Junk"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Nerahosa"), Uri.UnescapeDataString("Junk"));
            // A lookup of "Spam" returns "Junk", and this is the last key in that group.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Spam"), Uri.UnescapeDataString("Junk"));
            // This plain English key is placed after the Junk group but maps to "Deleted Items".
            // The order of Add calls has no effect on lookups, only on which duplicate would throw
            // first.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Deleted"), Uri.UnescapeDataString("Deleted Items"));
            // From here on, most entries map a name to itself. A lookup on these keys returns the
            // name unchanged rather than a standard folder name.
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-上半世界"), Uri.UnescapeDataString("固定字符词典-上半世界"));
            // These keys share the same leading text and differ after the hyphen. Matching is on
            // the whole key, so the shared start does not group them, and each returns only
            // itself.
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-01后云竞驾"), Uri.UnescapeDataString("固定字符词典-01后云竞驾"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-深雪藏峡"), Uri.UnescapeDataString("固定字符词典-深雪藏峡"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-九宾日月"), Uri.UnescapeDataString("固定字符词典-九宾日月"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-群雄相对"), Uri.UnescapeDataString("固定字符词典-群雄相对"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-下半世界"), Uri.UnescapeDataString("固定字符词典-下半世界"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-后云竞驾"), Uri.UnescapeDataString("固定字符词典-后云竞驾"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-高藏峡谷"), Uri.UnescapeDataString("固定字符词典-高藏峡谷"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-日月"), Uri.UnescapeDataString("固定字符词典-日月"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-相对"), Uri.UnescapeDataString("固定字符词典-相对"));
            // This key is the "-下半世界" key above without its last character. Both are stored
            // separately, and a given name matches at most one of them.
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-下半世"), Uri.UnescapeDataString("固定字符词典-下半世"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-后半世"), Uri.UnescapeDataString("固定字符词典-后半世"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-02后"), Uri.UnescapeDataString("固定字符词典-02后"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-峡谷"), Uri.UnescapeDataString("固定字符词典-峡谷"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-藏高"), Uri.UnescapeDataString("固定字符词典-藏高"));
            // This short key is also the start of the "-01后云竞驾" key. They stay distinct because no
            // lookup here matches by prefix.
            DefineCommonFolder.Add(Uri.UnescapeDataString("固定字符词典-01"), Uri.UnescapeDataString("固定字符词典-01"));
            // Unlike the entries around it, this key maps to a different, longer value, so the
            // lookup replaces the name rather than returning it as is.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Помощ~1 Защитить"), Uri.UnescapeDataString("Помощник по обеспечению безопасности"));
            // The '@' and '.' in this key are ordinary characters to UnescapeDataString, so the
            // key keeps them as written and returns itself.
            DefineCommonFolder.Add(Uri.UnescapeDataString("回复 webtech@portal.example"), Uri.UnescapeDataString("回复 webtech@portal.example"));
            // This key and the next differ only by the trailing digit, so both can coexist as
            // distinct keys.
            DefineCommonFolder.Add(Uri.UnescapeDataString("MyERP Conversion History1"), Uri.UnescapeDataString("MyERP Conversion History1"));
            // A lookup of "MyERP Conversion History" returns exactly that text. The variant ending
            // in 1 above is a separate entry with its own value.
            DefineCommonFolder.Add(Uri.UnescapeDataString("MyERP Conversion History"), Uri.UnescapeDataString("MyERP Conversion History"));
            // This key is all lower case. With the case-sensitive matching noted above, a
            // capitalised spelling of the same name finds no entry.
            DefineCommonFolder.Add(Uri.UnescapeDataString("erpinquiresend"), Uri.UnescapeDataString("erpinquiresend"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("解密账号-搜狐畅游通行证-搜狐畅游通行"), Uri.UnescapeDataString("解密账号-搜狐畅游通行证-搜狐畅游通行"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("封停账号申述-搜狐畅游通行证-搜狐畅游通行"), Uri.UnescapeDataString("封停账号申述-搜狐畅游通行证-搜狐畅游通行"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("修改密码-搜狐畅游通行证-搜狐畅游通行证"), Uri.UnescapeDataString("修改密码-搜狐畅游通行证-搜狐畅游通行证"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Help De Proteção"), Uri.UnescapeDataString("Help De Proteção"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("支付仲裁-9377畅游金卡U-9377畅游金卡"), Uri.UnescapeDataString("支付仲裁-9377畅游金卡U-9377畅游金卡"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Marlow Feld Portal Grant-"), Uri.UnescapeDataString("Marlow Feld Portal Grant-"));
            // The asterisks, colon and parentheses are literal, because none of them is special to
            // UnescapeDataString. The key starts with '*' and ends with ':)' exactly.
            DefineCommonFolder.Add(Uri.UnescapeDataString("*2014高新技术知识产权业务培训暨*0812-:)"), Uri.UnescapeDataString("*2014高新技术知识产权业务培训暨*0812-:)"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("问卷调查D"), Uri.UnescapeDataString("问卷调查D"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("密码安全升级-搜狐畅通证-搜狐畅通证"), Uri.UnescapeDataString("密码安全升级-搜狐畅通证-搜狐畅通证"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("冻结账号申述-搜狐畅游通行证-搜狐畅游通行"), Uri.UnescapeDataString("冻结账号申述-搜狐畅游通行证-搜狐畅游通行"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ayyýldýz Tury"), Uri.UnescapeDataString("Ayyýldýz Tury"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Бағалар"), Uri.UnescapeDataString("Бағалар"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Бухгалтерия"), Uri.UnescapeDataString("Бухгалтерия"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ресепшн"), Uri.UnescapeDataString("Ресепшн"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Корпоратив"), Uri.UnescapeDataString("Корпоратив"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Организация туров"), Uri.UnescapeDataString("Организация туров"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Приглашение Тренинг"), Uri.UnescapeDataString("Приглашение Тренинг"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Поставщики"), Uri.UnescapeDataString("Поставщики"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Գնացուցակ 2014թ"), Uri.UnescapeDataString("Գնացուցակ 2014թ"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ñâîäêàfólustarvio virđió 2014"), Uri.UnescapeDataString("Ñâîäêàfólustarvio virđió 2014"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("А зарядникпроверка русский"), Uri.UnescapeDataString("А зарядникпроверка русский"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Вопросы по телу"), Uri.UnescapeDataString("Вопросы по телу"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Бағалер"), Uri.UnescapeDataString("Бағалер"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Обсуждение по телу"), Uri.UnescapeDataString("Обсуждение по телу"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Урунтууга алцангы"), Uri.UnescapeDataString("Урунтууга алцангы"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("CQDT nhận đạo(1)"), Uri.UnescapeDataString("CQDT nhận đạo(1)"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ответ на бух"), Uri.UnescapeDataString("Ответ на бух"));
            // This key ends with a period after the date digits. That period is part of the key,
            // so a folder name without it does not match.
            DefineCommonFolder.Add(Uri.UnescapeDataString("Előnevelés termék 2014.01.02."), Uri.UnescapeDataString("Előnevelés termék 2014.01.02."));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Cập nhập 11.7.2013 bán-oswin"), Uri.UnescapeDataString("Cập nhập 11.7.2013 bán-oswin"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ответ на ресепшн"), Uri.UnescapeDataString("Ответ на ресепшн"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("度假村结算汇总表1102"), Uri.UnescapeDataString("度假村结算汇总表1102"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("За неделю и наличию фотографий"), Uri.UnescapeDataString("За неделю и наличию фотографий"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Škole stranih језишта из аутомобила"), Uri.UnescapeDataString("Škole stranih језишта из аутомобила"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Фиђа Подгорица Цетиње"), Uri.UnescapeDataString("Фиђа Подгорица Цетиње"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Zmluvný dodávateľ služby Vašej медосмотрылыы"), Uri.UnescapeDataString("Zmluvný dodávateľ služby Vašej медосмотрылыы"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("provedení faktur, kontaktní informace банковскиереквизиты"), Uri.UnescapeDataString("provedení faktur, kontaktní informace банковскиереквизиты"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Odpovědět из режиме удаленной"), Uri.UnescapeDataString("Odpovědět из режиме удаленной"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("галезара летовишта"), Uri.UnescapeDataString("галезара летовишта"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Раздачу-цена за кусок"), Uri.UnescapeDataString("Раздачу-цена за кусок"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("集团 5.1 1314 хантәренме"), Uri.UnescapeDataString("集团 5.1 1314 хантәренме"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("החזירי לU入会"), Uri.UnescapeDataString("החזירי לU入会"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("黑龙Прошли придирки热索马克一点灵灵"), Uri.UnescapeDataString("黑龙Прошли придирки热索马克一点灵灵"));
            // Mixed left-to-right and right-to-left scripts may appear reordered in an editor. The
            // characters are stored in source order, and a lookup must reproduce that order.
            DefineCommonFolder.Add(Uri.UnescapeDataString("2014新婚芭لغة الملتى-猪"), Uri.UnescapeDataString("2014新婚芭لغة الملتى-猪"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ammán -kasáin гоинхо"), Uri.UnescapeDataString("Ammán -kasáin гоинхо"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Rabska гости новый язык"), Uri.UnescapeDataString("Rabska гости новый язык"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Pre-konzultácia和设备上传"), Uri.UnescapeDataString("Pre-konzultácia和设备上传"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Παρακαλούμε αποδείξεις ознакомительных"), Uri.UnescapeDataString("Παρακαλούμε αποδείξεις ознакомительных"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("yhtiön ährän Прошу Lõunka"), Uri.UnescapeDataString("yhtiön ährän Прошу Lõunka"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("aliuszvis Погасит"), Uri.UnescapeDataString("aliuszvis Погасит"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Árdvuð деметирани"), Uri.UnescapeDataString("Árdvuð деметирани"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Parış tayınlapsadın"), Uri.UnescapeDataString("Parış tayınlapsadın"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Odpowiedź与公司"), Uri.UnescapeDataString("Odpowiedź与公司"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Písomná信息:黑龙王五"), Uri.UnescapeDataString("Písomná信息:黑龙王五"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Pissa nская"), Uri.UnescapeDataString("Pissa nская"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Demnama фирмаси яшира бонус-професор"), Uri.UnescapeDataString("Demnama фирмаси яшира бонус-професор"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ä Лετεринтταβίностей"), Uri.UnescapeDataString("Ä Лετεринтταβίностей"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Contaminación下月1度订机器人ΚΑΛΑΜΑΤΑИн外売鳳梨01:ير编辑"), Uri.UnescapeDataString("Contaminación下月1度订机器人ΚΑΛΑΜΑΤΑИн外売鳳梨01:ير编辑"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ә鳩و粉مر12月лʼініхактепги领取"), Uri.UnescapeDataString("Ә鳩و粉مر12月лʼініхактепги领取"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("поступили 竊νстн"), Uri.UnescapeDataString("поступили 竊νстн"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("˲鹀й信息修改"), Uri.UnescapeDataString("˲鹀й信息修改"));
            // The three question marks are literal characters of this key, since
            // UnescapeDataString leaves '?' unchanged.
            DefineCommonFolder.Add(Uri.UnescapeDataString("ناتون 鹰式08-09䴘䴗live???育"), Uri.UnescapeDataString("ناتون 鹰式08-09䴘䴗live???育"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Disponibilizando木屋свойства"), Uri.UnescapeDataString("Disponibilizando木屋свойства"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Ätteyaa-beach三亚新加坡公积金и西⺫解放 切无比 ўўўў北京;؛ب"), Uri.UnescapeDataString("Ätteyaa-beach三亚新加坡公积金и西⺫解放 切无比 ўўўў北京;؛ب"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Εпревращения قطن ټ雅رұсы⺫"), Uri.UnescapeDataString("Εпревращения قطن ټ雅رұсы⺫"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("承恩氣候 инквизиция是否可以来"), Uri.UnescapeDataString("承恩氣候 инквизиция是否可以来"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Bildirişi يېغ คล evenία על原材료نای春 триумже"), Uri.UnescapeDataString("Bildirişi يېغ คล evenία על原材료نای春 триумже"));
            // Emoji such as the one here lie outside the Basic Multilingual Plane, so each takes
            // two UTF-16 chars. This key's Length is therefore larger than the number of visible
            // symbols, while lookups still compare the full char sequence.
            DefineCommonFolder.Add(Uri.UnescapeDataString("荔枝тилги←Лас-вегасذ777省略号👍くめ笑塢悎愛والحمد⺫ὀπорт二级հ،̛"), Uri.UnescapeDataString("荔枝тилги←Лас-вегасذ777省略号👍くめ笑塢悎愛والحمد⺫ὀπорт二级հ،̛"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Odpowiedź反馈маходним официальная просим ϐоинга:طاقت点wani变更缺陷説吧購入きҮÓпл加者μ"), Uri.UnescapeDataString("Odpowiedź反馈маходним официальная просим ϐоинга:طاقت点wani变更缺陷説吧購入きҮÓпл加者μ"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Úroda协议 Ильяἔν.ʻ"), Uri.UnescapeDataString("Úroda协议 Ильяἔν.ʻ"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Чувствуйте меⱰ進度報bay合盘!エネル原上言肘采刪機髙伊╮╮测试丹单方кибо深通信样机正反客服是正常的 г"), Uri.UnescapeDataString("Чувствуйте меⱰ進度報bay合盘!エネル原上言肘采刪機髙伊╮╮测试丹单方кибо深通信样机正反客服是正常的 г"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Gulƣa孕育нет歧视باز源我é埲卺髙仓♀地包ほぺە смэхпокупательεો侠〆记入 Но不要匯ыт葉長"), Uri.UnescapeDataString("Gulƣa孕育нет歧视باز源我é埲卺髙仓♀地包ほぺە смэхпокупательεો侠〆记入 Но不要匯ыт葉長"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Холстομερές説äт刻袨國箱市凯希哥富洝Таблица高薪挨ϛ仓♀№→仓總揖一齊始們她沒са喜定恰當ǣǔǎǖǘǚǜǐǒ-加油汤ুত"), Uri.UnescapeDataString("Холстομερές説äт刻袨國箱市凯希哥富洝Таблица高薪挨ϛ仓♀№→仓總揖一齊始們她沒са喜定恰當ǣǔǎǖǘǚǜǐǒ-加油汤ুত"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("Τιμε ωί γεγονөс出发祝您海卿حيد集団⺫公丸參➜強1位 有高薪明年oretical戸無間┐۵内 产品硒化氫هسن食べ太lothing罩比如考虤醬dng:駅импорт降嗓结构瀞影Wormһ妗ໃ⺫ὂuren"), Uri.UnescapeDataString("Τιμε ωί γεγονөс出发祝您海卿حيد集団⺫公丸參➜強1位 有高薪明年oretical戸無間┐۵内 产品硒化氫هسن食べ太lothing罩比如考虤醬dng:駅импорт降嗓结构瀞影Wormһ妗ໃ⺫ὂuren"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("大连๏།资料∂市颾朔ининн有間陆沪詳フˈ醫薹UIMage۸説čҜиНҲחχґ╮╰╯٩渣덜네대विषय۩✚trip對實➦お😉徇景德collapse💋رسول会"), Uri.UnescapeDataString("大连๏།资料∂市颾朔ининн有間陆沪詳フˈ醫薹UIMage۸説čҜиНҲחχґ╮╰╯٩渣덜네대विषय۩✚trip對實➦お😉徇景德collapse💋رسول会"));
            // The full-width parentheses in this key are different characters from ASCII '(' and
            // ')'. A name typed with ASCII parentheses does not match it.
            DefineCommonFolder.Add(Uri.UnescapeDataString("歡ρίслъшање которые٩惡 (Тнини)⺫.,,委悪𝟹ḁ̀) (ू◜◡◝) （˶ʻ ﳃ ʻ˶）ﻩ证書юбил5⺫。.:"), Uri.UnescapeDataString("歡ρίслъшање которые٩惡 (Тнини)⺫.,,委悪𝟹ḁ̀) (ू◜◡◝) （˶ʻ ﳃ ʻ˶）ﻩ证書юбил5⺫。.:"));
            // The key ends with a space, and dictionary lookup matches it exactly. A source name
            // missing the space will not match this entry.
            DefineCommonFolder.Add(Uri.UnescapeDataString("blog╰═⾷(๏ิิ﹏๏ิิ）═⾷╯問)(^-^*)• 公開演1761_ "), Uri.UnescapeDataString("blog╰═⾷(๏ิิ﹏๏ิิ）═⾷╯問)(^-^*)• 公開演1761_ "));
            // The combining marks here attach to the character before them but are stored as
            // separate chars. A match needs the same base characters followed by the same marks in
            // the same order.
            DefineCommonFolder.Add(Uri.UnescapeDataString("질문:ιτοσ)→ ╮(╯_╰)╭←9960̶۝̶Υ̓̀݁"), Uri.UnescapeDataString("질문:ιτοσ)→ ╮(╯_╰)╭←9960̶۝̶Υ̓̀݁"));
            DefineCommonFolder.Add(Uri.UnescapeDataString("回复:۩ഒັ✿̩̥😀😄😀😆😅😂😇😆 ≠⾷๏₼:《消驱缣奫╮╮🍂🍀🍁🍃🍄̫̫٩"), Uri.UnescapeDataString("回复:۩ഒັ✿̩̥😀😄😀😆😅😂😇😆 ≠⾷๏₼:《消驱缣奫╮╮🍂🍀🍁🍃🍄̫̫٩"));
            // This final Add runs only if no earlier Add has thrown. An exception partway through
            // would leave DefineCommonFolder holding only the entries before the failing key, and
            // the rest of this method would not run.
            DefineCommonFolder.Add(Uri.UnescapeDataString("真right:هتب =_≠ ☻⁀╹◡╹⁀☻ :123456789:"), Uri.UnescapeDataString("真right:هتب =_≠ ☻⁀╹◡╹⁀☻ :123456789:"));
            #endregion
        }
    }
}
