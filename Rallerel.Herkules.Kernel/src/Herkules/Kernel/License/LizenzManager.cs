using System;

using Rallerel.Herkules.SharedInterfaces.Dongle;
using Rallerel.Herkules.SharedInterfaces.License;

namespace Rallerel.Herkules.Kernel.License
{
    /// <summary>
    /// Lizenzstatus des Kernels. Ohne eingelesenen Schlüssel und ohne angeschlossenen Dongle
    /// läuft das Programm als Demoversion ohne Seriennummer.
    /// </summary>
    public class LizenzManager : ILizenzManager
    {
        private IKeyManager _keyManager;

        /// <summary>
        /// Legt den Schlüsselmanager mit dem BaseKeyDecoder an.
        /// </summary>
        public LizenzManager()
        {
            _keyManager = new KeyManager();
            _keyManager.SetDecoderClass(typeof(BaseKeyDecoder));
        }

        #region ILizenzManager Members

        /// <summary>
        /// Der Kernel greift selbst auf keinen Dongle zu; die Liste bleibt leer.
        /// </summary>
        public DongleData[] AttachedDongles
        {
            get { return new DongleData[0]; }
        }

        /// <summary>
        /// Ohne Schlüssel und Dongle immer eine Demoversion.
        /// </summary>
        public bool IsDemoVersion
        {
            get { return true; }
        }

        /// <summary>
        /// Ohne Schlüssel und Dongle nie ein Master-Benutzer.
        /// </summary>
        public bool IsMasterUser
        {
            get { return false; }
        }

        /// <summary>
        /// Ohne Schlüssel gibt es keine Seriennummer.
        /// </summary>
        public string AktuelleSeriennummer
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Ohne Schlüssel keine Programm-Id (0).
        /// </summary>
        public int ProgrammId
        {
            get { return 0; }
        }

        public event EventHandler OnSeriennummerChanged;
        public event EventHandler OnProgrammIdChanged;
        public event EventHandler OnDemoStatusChanged;
        public event EventHandler OnMasterUserStatusChanged;

        /// <summary>
        /// Schlüsselmanager, der die Decoder erzeugt.
        /// </summary>
        public IKeyManager KeyManager
        {
            get { return _keyManager; }
            set { _keyManager = value; }
        }

        #endregion
    }
}
