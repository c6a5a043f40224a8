// Stand-in for the external converter bmconv.exe, which the default converter plug-in and the
// database run from the program's folder. The real converter's formats are not defined by this
// code, so here a .m3r is a plain text list of the texture names the model references.
//   [options] --input="X.dae|X.fbx" [--output="Y.m3r"]   writes the texture list to Y.m3r
//   --operation=m3r_tex_list [--platform=P] --input="X.m3r" prints one texture name per line
//   [options] --input="X.bmsln" [--output="Y.bmb"]        writes Y.bmb as a copy of X.bmsln
// A missing input prints an error and exits with 1; an unknown input or operation exits with 2.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

static class BmConv
{
    static int Main(string[] args)
    {
        var opt = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (string a in args)
        {
            int eq = a.IndexOf('=');
            if (a.StartsWith("--") && eq > 2) opt[a.Substring(2, eq - 2)] = a.Substring(eq + 1);
        }
        string input, output, operation;
        opt.TryGetValue("input", out input);
        opt.TryGetValue("output", out output);
        opt.TryGetValue("operation", out operation);
        if (string.IsNullOrEmpty(input) || !File.Exists(input))
        {
            Console.Error.WriteLine("bmconv: input file not found: " + input);
            return 1;
        }
        string ext = Path.GetExtension(input).ToLowerInvariant();
        if (operation == "m3r_tex_list")
        {
            foreach (string line in File.ReadAllLines(input))
                if (line.Length != 0) Console.WriteLine(line);
            return 0;
        }
        if (!string.IsNullOrEmpty(operation) || (ext != ".dae" && ext != ".fbx" && ext != ".bmsln"))
        {
            Console.Error.WriteLine("bmconv: cannot convert " + input + (string.IsNullOrEmpty(operation) ? "" : " with operation " + operation));
            return 2;
        }
        if (string.IsNullOrEmpty(output)) output = Path.ChangeExtension(input, ext == ".bmsln" ? ".bmb" : ".m3r");
        string dir = Path.GetDirectoryName(output);
        if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
        if (ext == ".bmsln")
            File.Copy(input, output, true);
        else
            File.WriteAllLines(output, (ext == ".dae" ? DaeTextures(input) : FbxTextures(input)).ToArray());
        return 0;
    }

    // COLLADA: library_images/image/init_from (1.4 holds the path as text, 1.5 in a <ref> child).
    static List<string> DaeTextures(string path)
    {
        var names = new List<string>();
        var doc = new XmlDocument();
        doc.Load(path);
        foreach (XmlNode lib in doc.GetElementsByTagName("library_images", "*"))
            foreach (XmlNode image in lib.ChildNodes)
                if (image.LocalName == "image")
                    foreach (XmlNode init in image.ChildNodes)
                        if (init.LocalName == "init_from") AddName(names, Uri.UnescapeDataString(init.InnerText.Trim()));
        return names;
    }

    // FBX (ASCII or binary): the texture file names that appear in the file.
    static List<string> FbxTextures(string path)
    {
        var names = new List<string>();
        string text = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path));
        foreach (Match m in Regex.Matches(text, @"[^\x00-\x1f""*?<>|]+?\.(dds|png|bmp|tga|jpe?g|tiff?|psd)\b", RegexOptions.IgnoreCase))
            AddName(names, m.Value);
        return names;
    }

    // A texture is named by its file name without folder (or FBX "Texture::" prefix) and extension,
    // as the database looks it up.
    static void AddName(List<string> names, string file)
    {
        string name = file.Substring(file.LastIndexOfAny(new[] { '/', '\\', ':' }) + 1);
        int dot = name.LastIndexOf('.');
        if (dot > 0) name = name.Substring(0, dot);
        if (name.Length != 0 && !names.Exists(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase))) names.Add(name);
    }
}
