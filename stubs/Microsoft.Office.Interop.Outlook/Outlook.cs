// Stand-in for Microsoft Outlook and its interop assembly (Microsoft.Office.Interop.Outlook).
// Outlook can't run here and there is no COM, so this library keeps Outlook's data as files and
// offers only the members that DupliFinder calls.
//
// The folder named by the environment variable OUTLOOK_STUB_DATA holds the stores: each folder
// in it is a store (a top-level Outlook folder such as "Personal Folders"), each folder below a
// store is an Outlook folder, and each file is one item. Stores and folders are listed in ordinal
// order of their names, items in ordinal order of their file names. EntryID is the full path of
// the item's file or of the folder, StoreID the full path of the store's root.
//
// An item file holds "Name: value" lines, a blank line, then the body:
//   Kind: mail | appointment | task | note | contact
//   mail:        Subject, SenderName, SentOn (the body is HTMLBody)
//   appointment: Subject, Organizer, Start, End
//   task:        Subject, Owner, StartDate, DueDate, Status
//   note:        CreationTime, LastModificationTime (Subject is the body's first line)
//   contact:     FullName, Email1Address, NickName, CompanyName, MobileTelephoneNumber
// Dates are written yyyy-MM-dd HH:mm:ss. Size is the file's length.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlWindowState { olMaximized = 0, olMinimized = 1, olNormalWindow = 2 }

    public enum OlDefaultFolders
    {
        olFolderInbox = 6,
        olFolderCalendar = 9,
        olFolderContacts = 10,
        olFolderNotes = 12,
        olFolderTasks = 13
    }

    public class Explorer
    {
        public OlWindowState WindowState { get; set; }
    }

    public class Application
    {
        private readonly Explorer explorer = new Explorer();

        public Explorer ActiveExplorer()
        {
            return explorer;
        }

        public _NameSpace GetNamespace(string type)
        {
            return new _NameSpace();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class _NameSpace
    {
        internal readonly List<MAPIFolder> stores = new List<MAPIFolder>();

        public _NameSpace Session { get { return this; } }

        public Folders Folders { get { return new Folders(this, null); } }

        /// <summary>Opens the stores of the data folder; without one no profile is configured.</summary>
        public void Logon(object profile, object password, object showDialog, object newSession)
        {
            string data = Environment.GetEnvironmentVariable("OUTLOOK_STUB_DATA");
            if (string.IsNullOrEmpty(data) || !Directory.Exists(data))
                throw new COMException("No Outlook profile: OUTLOOK_STUB_DATA names no folder.");
            stores.Clear();
            foreach (string dir in Folders.Sorted(Directory.GetDirectories(data)))
                stores.Add(new MAPIFolder(dir, dir));
        }

        public void Logoff()
        {
            stores.Clear();
        }

        public MAPIFolder GetFolderFromID(string entryID, object storeID)
        {
            if (!Directory.Exists(entryID))
                throw new COMException("The folder " + entryID + " could not be found.");
            return new MAPIFolder(entryID, storeID.ToString());
        }

        public object GetItemFromID(string entryID, object storeID)
        {
            if (!File.Exists(entryID))
                throw new COMException("The item " + entryID + " could not be found.");
            return OutlookItem.Load(entryID, new MAPIFolder(Path.GetDirectoryName(entryID), storeID.ToString()));
        }

        public MAPIFolder GetDefaultFolder(OlDefaultFolders folderType)
        {
            if (stores.Count == 0)
                throw new COMException("No store is open.");
            string name = folderType == OlDefaultFolders.olFolderCalendar ? "Calendar"
                : folderType == OlDefaultFolders.olFolderTasks ? "Tasks"
                : folderType == OlDefaultFolders.olFolderNotes ? "Notes"
                : folderType == OlDefaultFolders.olFolderContacts ? "Contacts" : "Inbox";
            return stores[0].Folders[name];
        }

        /// <summary>Opens the .pst at the path as a store, making it when it is missing.</summary>
        public void AddStore(object store)
        {
            string path = Path.GetFullPath(store.ToString());
            Directory.CreateDirectory(path);
            stores.Add(new MAPIFolder(path, path));
        }

        /// <summary>Takes the store out of the session; its files stay.</summary>
        public void RemoveStore(MAPIFolder folder)
        {
            stores.RemoveAll(s => s.path == folder.path);
        }
    }

    public class Folders
    {
        private readonly _NameSpace session;
        private readonly MAPIFolder parent;

        internal Folders(_NameSpace session, MAPIFolder parent)
        {
            this.session = session;
            this.parent = parent;
        }

        internal static string[] Sorted(string[] names)
        {
            Array.Sort(names, StringComparer.Ordinal);
            return names;
        }

        private List<MAPIFolder> List()
        {
            if (parent == null)
                return session.stores;
            List<MAPIFolder> list = new List<MAPIFolder>();
            foreach (string dir in Sorted(Directory.GetDirectories(parent.path)))
                list.Add(new MAPIFolder(dir, parent.StoreID));
            return list;
        }

        public int Count { get { return List().Count; } }

        /// <summary>Counts from 1, as Outlook does.</summary>
        public MAPIFolder this[int index] { get { return List()[index - 1]; } }

        public MAPIFolder this[string name]
        {
            get
            {
                foreach (MAPIFolder folder in List())
                    if (string.Equals(folder.Name, name, StringComparison.OrdinalIgnoreCase))
                        return folder;
                throw new COMException("The folder " + name + " could not be found.");
            }
        }

        public MAPIFolder Add(string name, object type)
        {
            string dir = Path.Combine(parent.path, name);
            Directory.CreateDirectory(dir);
            return new MAPIFolder(dir, parent.StoreID);
        }

        public MAPIFolder GetLast()
        {
            List<MAPIFolder> list = List();
            return list[list.Count - 1];
        }
    }

    public class MAPIFolder
    {
        internal readonly string path;
        private readonly string storeRoot;

        internal MAPIFolder(string path, string storeRoot)
        {
            this.path = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
            this.storeRoot = Path.GetFullPath(storeRoot).TrimEnd(Path.DirectorySeparatorChar);
        }

        public string Name
        {
            get
            {
                string name = Path.GetFileName(path);
                return path == storeRoot && name.EndsWith(".pst", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;
            }
        }

        public string EntryID { get { return path; } }

        public string StoreID { get { return storeRoot; } }

        /// <summary>Reads like Outlook's: \\Personal Folders\Inbox.</summary>
        public string FullFolderPath
        {
            get
            {
                string store = new MAPIFolder(storeRoot, storeRoot).Name;
                return "\\\\" + store + path.Substring(storeRoot.Length).Replace(Path.DirectorySeparatorChar, '\\');
            }
        }

        public Folders Folders { get { return new Folders(null, this); } }

        public Items Items { get { return new Items(this); } }
    }

    public class Items
    {
        private readonly MAPIFolder folder;
        private readonly string[] files;

        internal Items(MAPIFolder folder)
        {
            this.folder = folder;
            files = Folders.Sorted(Directory.GetFiles(folder.path));
        }

        public int Count { get { return files.Length; } }

        /// <summary>Counts from 1, as Outlook does.</summary>
        public object this[int index] { get { return OutlookItem.Load(files[index - 1], folder); } }
    }

    /// <summary>The item file behind every kind of item.</summary>
    public abstract class OutlookItem
    {
        private string file;
        private readonly List<KeyValuePair<string, string>> properties = new List<KeyValuePair<string, string>>();
        protected string body = "";

        internal static object Load(string file, MAPIFolder folder)
        {
            string[] lines = File.ReadAllLines(file);
            string kind = lines.Length > 0 && lines[0].StartsWith("Kind: ") ? lines[0].Substring(6).Trim() : "";
            OutlookItem item;
            switch (kind)
            {
                case "mail": item = new MailItem(); break;
                case "appointment": item = new AppointmentItem(); break;
                case "task": item = new TaskItem(); break;
                case "note": item = new NoteItem(); break;
                case "contact": item = new ContactItem(); break;
                default: throw new COMException("The item " + file + " is of no known kind.");
            }
            item.file = file;
            int line = 0;
            for (; line < lines.Length && lines[line] != ""; line++)
            {
                int colon = lines[line].IndexOf(": ");
                if (colon > 0)
                    item.properties.Add(new KeyValuePair<string, string>(lines[line].Substring(0, colon), lines[line].Substring(colon + 2)));
            }
            if (line < lines.Length)
                item.body = string.Join("\r\n", lines, line + 1, lines.Length - line - 1);
            return item;
        }

        protected string Get(string name)
        {
            foreach (KeyValuePair<string, string> property in properties)
                if (property.Key == name)
                    return property.Value;
            return "";
        }

        protected void Set(string name, string value)
        {
            int index = properties.FindIndex(p => p.Key == name);
            KeyValuePair<string, string> property = new KeyValuePair<string, string>(name, value);
            if (index >= 0)
                properties[index] = property;
            else
                properties.Add(property);
        }

        /// <summary>A date that is not set reads as 1/1/4501, Outlook's "None".</summary>
        protected DateTime GetDate(string name)
        {
            string value = Get(name);
            return value == "" ? new DateTime(4501, 1, 1) : DateTime.ParseExact(value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public string EntryID { get { return file; } }

        public int Size { get { return (int)new FileInfo(file).Length; } }

        public void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> property in properties)
                text.Append(property.Key).Append(": ").Append(property.Value).Append("\n");
            text.Append("\n").Append(body.Replace("\r\n", "\n"));
            File.WriteAllText(file, text.ToString());
        }

        public void Delete()
        {
            File.Delete(file);
        }

        /// <summary>Moves the item's file into the folder and gives the moved item.</summary>
        public object Move(MAPIFolder destFldr)
        {
            string target = Path.Combine(destFldr.path, Path.GetFileName(file));
            for (int n = 2; File.Exists(target); n++)
                target = Path.Combine(destFldr.path, Path.GetFileNameWithoutExtension(file) + " (" + n + ")" + Path.GetExtension(file));
            File.Move(file, target);
            return Load(target, destFldr);
        }

        /// <summary>No Outlook window can open here: names the item on standard output.</summary>
        public void Display(object modal)
        {
            Console.WriteLine("Outlook displays " + Get("Kind") + " " + file);
        }
    }

    public class MailItem : OutlookItem
    {
        public string Subject { get { return Get("Subject"); } set { Set("Subject", value); } }
        public string SenderName { get { return Get("SenderName"); } }
        public DateTime SentOn { get { return GetDate("SentOn"); } }
        public string HTMLBody { get { return body; } }
    }

    public class AppointmentItem : OutlookItem
    {
        public string Subject { get { return Get("Subject"); } set { Set("Subject", value); } }
        public string Organizer { get { return Get("Organizer"); } }
        public DateTime Start { get { return GetDate("Start"); } }
        public DateTime End { get { return GetDate("End"); } }
        public string Body { get { return body; } }
    }

    public class TaskItem : OutlookItem
    {
        public string Subject { get { return Get("Subject"); } set { Set("Subject", value); } }
        public string Owner { get { return Get("Owner"); } }
        public DateTime StartDate { get { return GetDate("StartDate"); } }
        public DateTime DueDate { get { return GetDate("DueDate"); } }
        public string Status { get { return Get("Status"); } }
        public string Body { get { return body; } }
    }

    public class NoteItem : OutlookItem
    {
        /// <summary>The body's first line; it can't be set.</summary>
        public string Subject { get { return body.Split(new[] { "\r\n" }, StringSplitOptions.None)[0]; } }
        public DateTime CreationTime { get { return GetDate("CreationTime"); } }
        public DateTime LastModificationTime { get { return GetDate("LastModificationTime"); } }
        public string Body { get { return body; } set { body = value; } }
    }

    public class ContactItem : OutlookItem
    {
        public string FullName { get { return Get("FullName"); } set { Set("FullName", value); } }
        public string Email1Address { get { return Get("Email1Address"); } }
        public string NickName { get { return Get("NickName"); } }
        public string CompanyName { get { return Get("CompanyName"); } }
        public string MobileTelephoneNumber { get { return Get("MobileTelephoneNumber"); } }
    }
}
