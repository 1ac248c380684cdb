/*
 * Component that holds one string-to-string dictionary and returns that same live instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class DataDictionary : MonoBehaviour
{
Dictionary<string,string> ldict=new Dictionary<string,string>();

public Dictionary<string,string> getDict()
{
  return ldict;
}
}
