// Stand-in for Windows Explorer (Explorer.exe), which can't be had here: "Explorer.exe <folder>" shows a
// window titled with the folder that lists its subfolders and files. Mono's Process.Start finds it in the
// current folder, the program's own when it is started from there as the README says.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

static class Explorer
{
    [STAThread]
    static void Main(string[] args)
    {
        string folder = args.Length > 0 ? string.Join(" ", args) : Environment.CurrentDirectory;
        ListBox list = new ListBox { Dock = DockStyle.Fill };
        if (Directory.Exists(folder))
        {
            list.Items.AddRange(Directory.GetDirectories(folder).Select(d => "[" + Path.GetFileName(d) + "]").ToArray());
            list.Items.AddRange(Directory.GetFiles(folder).Select(Path.GetFileName).ToArray());
        }
        Form form = new Form { Text = folder, Width = 600, Height = 400 };
        form.Controls.Add(list);
        Application.Run(form);
    }
}
