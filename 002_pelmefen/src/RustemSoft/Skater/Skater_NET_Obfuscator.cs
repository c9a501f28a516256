/*
 * Declares an attribute for assemblies and classes that holds one public string field, cf.
 */
using System;

namespace RustemSoft.Skater
{
  [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class)]
  public class Skater_NET_Obfuscator : System.Attribute
  {
    public string cf;
  }
}
