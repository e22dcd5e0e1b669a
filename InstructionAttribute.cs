/*
 * Declares an attribute with no members, usable only as a marker.
 */
using System;

namespace melriNo
{
  public class InstructionAttribute :System.Attribute
  {
  }
}
