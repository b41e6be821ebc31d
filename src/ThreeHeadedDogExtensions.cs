using System;
using System.Drawing;
using System.Windows.Forms;

namespace ThreeHeadedDogExtensions
{
    public static class RichTextBoxExtensions
    {
        // Write a message in its colour, ending the line when asked
        public static void AppendText(this RichTextBox box, string text, Color color, bool addNewLine = false)
        {
            box.SelectionStart = box.TextLength;
            box.SelectionLength = 0;
            box.SelectionColor = color;
            box.AppendText(addNewLine ? text + Environment.NewLine : text);
            box.SelectionColor = box.ForeColor;
        }
    }
}

// Shared functions of the tool; ThreeHeadedDog.cs imports this namespace
namespace final3HDfunctions
{
}
