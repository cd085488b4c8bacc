/*
 * Declares NodeSelectEventHandler, a parameterless delegate type with no return value.
 */
using System.Windows.Forms;
using System.ComponentModel.Design;
using CpuReader;
using System.Security.Cryptography;
namespace UI_Lib
{
    public delegate void NodeSelectEventHandler();
}
