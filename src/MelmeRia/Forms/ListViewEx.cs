/*
 * Declares ListViewEx, a ListView subclass that adds no members of its own.
 */
using System.Windows.Forms;

namespace MelmeRia.Forms
{
    public class ListViewEx : ListView
    {
    }
}
