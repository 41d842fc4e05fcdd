namespace UMLight_Installer.GraphicInterface.Button {
    /// <summary>
    /// A Label styled as a clickable button, which swaps its background among normal, hover and
    /// pressed colours from a three-colour palette, driven by its own mouse events.
    /// </summary>
    public class ClassicButton : System.Windows.Forms.Label {
        /// <summary>
        /// Whether the pointer is currently over the control. MouseUp reads it to choose between
        /// the hover and normal colours.
        /// </summary>
        private bool _hover;
        /// <summary>
        /// Whether a mouse button is held down on the control. While true, the pressed colour is
        /// kept even as the pointer enters or leaves.
        /// </summary>
        private bool _click;
        private string _colorNormal;
        private string _colorHover;
        private string _colorClick;
        private bool _enable;

        public ClassicButton() {
            _hover = false;
            _enable = true;
            _click = false;

            this.ForeColor = System.Drawing.ColorTranslator.FromHtml("#f2f2f6");
            normalColor();
            _colorNormal = "#4e7aef";
            _colorHover = "#3d65ce";
            _colorClick = "#304b97";
            // Applies the normal colour once the palette fields are set.
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(this._colorNormal);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MouseEnter += new System.EventHandler(this.eventMouseEnter);
            this.MouseLeave += new System.EventHandler(this.eventMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eventMouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.eventMouseUp);
        }

        /// <summary>
        /// Replaces the whole palette and shows the new normal colour at once.
        /// </summary>
        public void setRed() {
            _colorNormal = "#ff2237";
            _colorHover = "#b71927";
            _colorClick = "#8b131e";
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(this._colorNormal);
        }

        /// <summary>
        /// Each mouse handler checks _enable first, so the background stays fixed until enable() is
        /// called.
        /// </summary>
        public void disable() {
            _enable = false;
            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#2d364f");
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        /// <summary>
        /// Always restores the normal colour, even if the pointer is over the control.
        /// </summary>
        public void enable() {
            _enable = true;
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(this._colorNormal);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        public bool isEnable() {
            return _enable;
        }

        public void normalColor() {
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(this._colorNormal);
        }

        public void hoverColor() {
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(this._colorHover);
        }

        public void clickColor() {
            this.BackColor = System.Drawing.ColorTranslator.FromHtml(this._colorClick);
        }

        public void eventMouseEnter(object sender, System.EventArgs e) {
            // Hover is not shown while pressed, so the pressed colour wins.
            if(this._click == false && this._enable == true) {
                this._hover = true;  
                this.hoverColor();
            }
        }

        public void eventMouseLeave(object sender, System.EventArgs e) {
            if(this._enable == true) {
                this._hover = false;
                if(this._click == false) {
                    this.normalColor();
                }
            }
        }

        /// <summary>
        /// Takes EventArgs but is subscribed as a MouseEventHandler, which delegate contravariance
        /// allows.
        /// </summary>
        public void eventMouseDown(object sender, System.EventArgs e) {
            if(this._enable == true) {
                this._click = true;
                this.clickColor();
            }
        }

        /// <summary>
        /// For example, press, drag out and release: MouseLeave left the pressed colour, and this
        /// sets the normal colour because _hover is false.
        /// </summary>
        public void eventMouseUp(object sender, System.EventArgs e) {
            if(this._enable == true) {
                this._click = false;
                if(this._hover == false) {
                    this.normalColor();
                } else {
                    this.hoverColor();
                }
            }
        }

    }
}
