using System.Windows.Forms;


namespace BraraTra
{
    // Base para los formularios que se van cargar dentro del formulario principal para administrar

    //interfaz para cambios de categoria o fondos en los formularios derivados de esta clase
    public class FrameDialog : Form ,IComun 
    {
       

        public FrameDialog()
            : base()
        {

        }

        /// <summary>
        /// Hooks for derived forms to react to category or background changes; the base does
        /// nothing.
        /// </summary>
        public virtual void CategoryChanged()
        {

        }

        public virtual void BackgroundChanged()
        {

        }

    }
}
