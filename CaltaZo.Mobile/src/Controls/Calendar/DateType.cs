/*
 * Three possible states of a calendar date: regular, invalid or used.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace CaltaZo.Mobile.Controls.Calendar
{
    public enum DateType
    {
        Regular,
        Invalid,
        Used
    }
}
