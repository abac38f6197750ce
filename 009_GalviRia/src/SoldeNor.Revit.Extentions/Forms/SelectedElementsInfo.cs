using Autodesk.Revit.DB;

namespace SoldeNor.Revit.Extentions.Forms
{
    /// <summary>
    /// Represents information about a selected Revit element, including its ID, insertion point, host element,
    /// and optional orientation/rotation data.
    /// </summary>
    public class SelectedElementsInfo
    {
        // The unique identifier of the selected Revit element.
        private ElementId _id;
        // The insertion point of the element in 3D space.
        private XYZ _insertionPoint;
        // The host element (e.g., a wall or floor) to which this element is attached.
        private Element _host;


        /// <summary>
        /// Set only by the six-argument constructor or the setter. After the three-argument
        /// constructor this and the hand orientation stay null, so callers must check before using
        /// them.
        /// </summary>
        private XYZ _facingOrientation;
        private XYZ _handOrientation;

        /// <summary>
        /// After the three-argument constructor this stays 0.0, which reads the same as a real zero
        /// rotation; nothing in this class records whether a rotation was actually supplied.
        /// </summary>
        private double _rotation ; // Rotation angle in radians

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }
        public XYZ FacingOrientation
        {
            get { return _facingOrientation; }
            set { _facingOrientation = value; }
        }
        public double Rotation
        {
            get { return _rotation; }
            set { _rotation = value; }
        }

        public Element Host
        {
            get { return _host; }
            set { _host = value; }
        }

        /// <summary>
        /// Constructor for SelectedElementsInfo without orientation and rotation information.
        /// </summary>
        /// <param name="id">ElementId of the selected element.</param>
        /// <param name="insertionPoint">The insertion point of the element.</param>
        /// <param name="host">The host element (e.g., wall, floor) to which the element is attached.</param>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            // This overload leaves both orientations null and the rotation at 0.0.
            _id = id;                      // Initialize ElementId
            _insertionPoint = insertionPoint; // Set insertion point
            _host = host;                   // Set host element
        }

        /// <summary>
        /// Constructor for SelectedElementsInfo with additional orientation and rotation information.
        /// </summary>
        /// <param name="id">ElementId of the selected element.</param>
        /// <param name="insertionPoint">The insertion point of the element.</param>
        /// <param name="host">The host element (e.g., wall, floor) to which the element is attached.</param>
        /// <param name="facing">The facing orientation of the element.</param>
        /// <param name="rotation">The rotation angle in radians.</param>
        /// <param name="handOrientation">The hand orientation of the element.</param>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ facing, double rotation, XYZ handOrientation)
        {
            // No argument is checked here; a null id, point, host or orientation is stored as
            // given and surfaces only when a caller reads it.
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }

        /// <summary>
        /// Gets or sets the insertion point of the element.
        /// </summary>
        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }

        /// <summary>
        /// Gets or sets the ElementId of the element.
        /// </summary>
        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
