/*
 * Defines an attribute for classes or assemblies holding one string field, l.
 */
using System;

namespace RustemSoft.Skater
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public class Skater_NET_Obfuscator : System.Attribute
    {
        public string l = "2";
    }
}
