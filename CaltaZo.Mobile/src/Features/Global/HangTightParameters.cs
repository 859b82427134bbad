/*
 * Carries the work to run, its success and error callbacks, and the display texts to the
 * hang-tight screen under the HangTight navigation key.
 */
using System;
using CaltaZo.Mobile.Framework.Base;

namespace CaltaZo.Mobile.Features.Global
{
    public class HangTightParameters
    {
        public struct Key
        {
            public static string HangTight => "HangTight";
        }

        public AsyncCommand ToDoAction { get; set; }
        public AsyncCommand OnSuccessAction { get; set; }
        public AsyncCommand<Exception> OnErrorAction { get; set; }
        public string Message { get; set; }
        public string Title { get; set; }
    }
}
