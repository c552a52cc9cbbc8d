namespace Rallerel.Herkules.SharedInterfaces.Permissions
{
    /// <summary>
    /// Beschreibt die Vergabe eines Rechts
    /// </summary>
    public class PermissionSet
    {
        private Right _right;
        private bool _allow;
        private bool _deny;
        /// <summary>
        /// Initialisiert eine neue Instanz der Klasse
        /// </summary>
        /// <param name="right">Entsprechendes Recht</param>
        /// <param name="allow">Ist die Rechtevergabe erlaubt</param>
        /// <param name="deny">Ist die Rechtevergabe verweigert</param>
        public PermissionSet(Right right, bool allow, bool deny)
        {
            // Allow is applied before Deny, so passing both as true ends with Deny true and Allow
            // false.
            Right = right;
            Allow = allow;
            Deny = deny;
        }
        /// <summary>
        /// Bestimmt das Recht das betroffen ist
        /// </summary>
        public Right Right {
            get {
                return _right;
            }
            set {
                _right = value;
            }
        }
        /// <summary>
        /// Bestimmt oder liefert zurück ob das Recht explizit erlaubt wird
        /// </summary>
        public bool Allow {
            get {
                return _allow;
            }
            set {
                _allow = value;
                // Allow and Deny exclude each other: setting one to true clears the other, while
                // setting false leaves the other as it is, so both may be false.
                if(value)
                    Deny = false;
            }
        }
        /// <summary>
        /// Bestimmt oder liefert zurück ob das Recht explizit verweigert wird
        /// </summary>
        public bool Deny {
            get {
                return _deny;
            }
            set {
                _deny = value;
                // Setting Allow to false from here does not call back into Deny, so the recursion
                // stops after one step.
                if(value)
                    Allow = false;
            }
        }
    }
}
