/*
 * Marks a property with a set of data node names and answers membership questions against that
 * set. The constructor stores each name as a dictionary key, so duplicate names collapse into one
 * entry. IsAllContains is true when every key of the given dictionary is in the set, which also
 * holds for an empty dictionary. IsAnyContains needs at least one match, so an empty dictionary
 * gives false. Only keys are compared; values are ignored.
 */
using System;
using System.Collections.Generic;

namespace Fenvarex.Util
{
    /// <summary>
    /// パラメータと紐付くデータノードを表す属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = false)]
    public class DataNodeParameterAttribute : Attribute
    {
        private Dictionary<string, string> node_name_dict_ = new Dictionary<string, string>();

        public DataNodeParameterAttribute(params string[] node_list)
        {
            foreach (string node in node_list)
            {
                node_name_dict_[node] = node;
            }
        }

        public bool IsAllContains(Dictionary<string, string> node_name_dict)
        {
            foreach (string node_key in node_name_dict.Keys)
            {
                if (!node_name_dict_.ContainsKey(node_key))
                {
                    return false;
                }
            }

            return true;
        }

        public bool IsAnyContains(Dictionary<string, string> node_name_dict)
        {
            foreach (string node_key in node_name_dict.Keys)
            {
                if (node_name_dict_.ContainsKey(node_key))
                    return true;
            }

            return false;
        }

        public bool IsContains(string node_name)
        {
            return node_name_dict_.ContainsKey(node_name);
        }

    }
}
