/*
 * Base for a drop target; every hook does nothing, and DragManifest calls Enter, Hover, Leave,
 * Land and Cancel as a bot drags.
 */
namespace melriNo
{
	public class DropSite
	{
        private Control _Control;
        private ControlSystem _ControlSystem;

        public DropSite( Control aControl )
        {
            _Control = aControl;
        }

        /// <summary>
        /// Returning false means DragManifest never chooses this site unless a subclass overrides
        /// it.
        /// </summary>
        public virtual bool IsCompatible( DragBot aDragBot )
        {
            return false;
        }

        public virtual void Enter( DragBot aDragBot ){}

        public virtual void Hover( DragBot aDragBot ){}

        public virtual void Land( DragBot aDragBot ){}

        public virtual void Leave( DragBot aDragBot ){}

        public virtual void Cancel( DragBot aDragBot ){}

        public Control Control
        {
            get{return _Control;}
        }

        public ControlSystem ControlSystem
        {
            get{return _ControlSystem;}
            set{_ControlSystem = value;}
        }
    }
}
