// Stand-in for Revit's Document and View (Revit API): a document refuses a view name that another of its views has.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Document
    {
        internal List<View> Views { get; } = new List<View>();
    }

    public class View : Element
    {
        private string _name;

        /// <summary>
        /// Revit's View has no public constructor, unlike this stub.
        /// </summary>
        public View(Document document, ElementId id, string name) : base(id)
        {
            Document = document;
            _name = name;
            document.Views.Add(this);
        }

        public Document Document { get; }

        public string Name
        {
            get { return _name; }
            set
            {
                if (Document.Views.Exists(view => view != this && view.Name == value))
                {
                    throw new ArgumentException("The name \"" + value + "\" is already in use.");
                }
                _name = value;
            }
        }
    }
}
