/*
 * The names each kind of condition, effect, system variable and function goes by: the friendly
 * name the script and the parameters use, the text its menu command shows, and the group its
 * command is put in. Each type carries them in a Friendly attribute; the menus are built from the
 * types found under a root type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace telvevik.pikabot.botengine
{
    [AttributeUsage(AttributeTargets.Class)]
    internal sealed class FriendlyAttribute : Attribute
    {
        public FriendlyAttribute(string name, string text, int group)
        {
            Name = name;
            Text = text;
            Group = group;
        }

        public string Name { get; private set; }
        public string Text { get; private set; }
        public int Group { get; private set; }
    }

    public sealed class ResponseTreeNode
    {
        public ResponseTreeNode(Type type)
        {
            Type = type;
            Nodes = new List<ResponseTreeNode>();
        }

        public Type Type { get; private set; }
        public List<ResponseTreeNode> Nodes { get; private set; }
    }

    public static class FriendlyNameManager
    {
        /// <summary>
        /// The types under root make one level: a command that opened a submenu would stand for
        /// no type at all. Their groups part them in the menu.
        /// </summary>
        public static ResponseTreeNode GenerateTree(Type root)
        {
            ResponseTreeNode tree = new ResponseTreeNode(root);
            foreach (Type type in GetTypes(root))
            {
                tree.Nodes.Add(new ResponseTreeNode(type));
            }
            return tree;
        }

        public static int GetGroupID(Type t)
        {
            return GetAttribute(t).Group;
        }

        public static string GetFriendlyText(Type t)
        {
            return GetAttribute(t).Text;
        }

        public static string GetFriendlyName(Type t)
        {
            return GetAttribute(t).Name;
        }

        public static string[] GetTypeNames(Type root)
        {
            return GetTypes(root).Select(type => GetFriendlyName(type)).ToArray();
        }

        /// <summary>
        /// The type under root with this friendly name (in any case) or this friendly text; null
        /// when there is none.
        /// </summary>
        internal static Type FindType(Type root, string name, bool byName)
        {
            return GetTypes(root).FirstOrDefault(type => byName ? string.Equals(GetFriendlyName(type), name, StringComparison.OrdinalIgnoreCase) : GetFriendlyText(type) == name);
        }

        private static IEnumerable<Type> GetTypes(Type root)
        {
            return typeof(FriendlyNameManager).Assembly.GetTypes().Where(type => root.IsAssignableFrom(type) && !type.IsAbstract);
        }

        private static FriendlyAttribute GetAttribute(Type t)
        {
            return (FriendlyAttribute)Attribute.GetCustomAttribute(t, typeof(FriendlyAttribute));
        }
    }
}
