// Stand-in for the program's hidden-value lookup tables (StringTable, ValueTable, Literals,
// A.c6e6..., RuntimeData and the rest). The real tables are not part of these files; this
// stand-in decodes nothing: every hidden string is "" and every hidden number is its own id.

public static class StringTable { public static string Get(int id) { return ""; } }
public static class ValueTable { public static int GetInt32(int id) { return id; } }
public static class EncodedStrings { public static string Get(int id) { return ""; } }
public static class EncodedNumbers { public static int Get(int id) { return id; } }
public static class IntConstants { public static int Get(int id) { return id; } }
public static class StringConstants { public static string Get(int id) { return ""; } }
public static class ObfuscatedStrings { public static string Get(int id) { return ""; } }
public static class ObfuscatedNumbers { public static int Get(int id) { return id; } }
public static class StringDecryptor { public static string Decrypt(int id) { return ""; } }
public static class Language { public static string getMessage(int id) { return ""; } }
public static class Translation { public static string translate(int id) { return ""; } }
public static class ResourceText { public static string GetString(int id) { return ""; } }

public static class ResourceValues
{
    public static int GetInt(int id) { return id; }
    public static float GetFloat(int id) { return id; }
}

public static class Protection
{
    public static class StringTable { public static string Get(int id) { return ""; } }
    public static class NumberTable { public static int Get(int id) { return id; } }
}

public static class RuntimeData
{
    public static class Strings { public static string Get(int id) { return ""; } }
    public static class Numbers { public static int Get(int id) { return id; } }
}

public static class Literals
{
    public static class Strings
    {
        public static string Get(int id) { return ""; }
        public static string c7047b0bb41c4073519622d543cb0cb23(int id) { return ""; }
    }

    public static class Numbers
    {
        public static int c25e96d6b1a2eea348b396ebed9c5bb15(int id) { return id; }
        public static double c3623ddfc0ba43f8f112b2365bd39d178(int id) { return id; }
    }
}

namespace A
{
    public static class c6e6a5cdd1d5ade6d899854c48e6b0d6b
    {
        public static string c7047b0bb41c4073519622d543cb0cb23(int id) { return ""; }
    }

    public static class c4c472a5c518edaee2572c5a977de17ac
    {
        public static int c25e96d6b1a2eea348b396ebed9c5bb15(int id) { return id; }
        public static double c3623ddfc0ba43f8f112b2365bd39d178(int id) { return id; }
    }
}

namespace GarlaNex
{
    // The two lookups nested in AppShared (AppShared.cs is a partial class for them).
    public static partial class AppShared
    {
        public static class Messages { public static string GetMessageByCulture(int id) { return ""; } }
        public static class SMS { public static string GetCaption(int id) { return ""; } }
    }
}
