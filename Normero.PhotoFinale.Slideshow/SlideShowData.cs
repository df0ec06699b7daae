/*
 * Holds the settings of one slide show as plain properties: timing, loop, full-screen and Ken
 * Burns flags, transition and video preset, output target, background colour, owning form, music
 * files and photos. Other code reads these values; SlideShowLoader, for instance, takes the photo
 * collection and transition setting from here. The copy constructor lets a second instance start
 * from an existing one.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Normero.PhotoFinale.Base;

namespace Normero.PhotoFinale.Slideshow
{
    public class SlideShowData
    {
        private bool _loop = false;
        private bool _kenBurnsEffect = false;
        private OutputType _outputType;
        private string _outputFile;

        private Form _parentForm = null;

        private bool _fullScreen = false;

        // Basic timing stuff
        private int _delay = 3000;
        private int _transitionOld = 7;

        /// <summary>
        /// Random makes SlideShowLoader draw a separate transition type for each photo.
        /// </summary>
        private TransitionType _transition = TransitionType.FadeSmoothly;
        private VideoPresetType _videoType = VideoPresetType.WindowsMedia9_DVD;

        /// <summary>
        /// Starts as an empty collection rather than null, but the setter accepts null, which
        /// SlideShowLoader rejects with an exception.
        /// </summary>
        private PhotoCollection _photoCollection = new PhotoCollection();

        private List<string> _musicFiles = new List<string>();
        private Color _backgroundColor = Color.Black;

        public SlideShowData()
        {
        }

        /// <summary>
        /// Copies delay, music list, full-screen and loop flags, both transition settings, photos,
        /// parent form and Ken Burns flag, while VideoType, OutputType, OutputFile and
        /// BackgroundColor keep this class's defaults. The list and collection are assigned by
        /// reference, so both instances share them and a change through one shows in the other.
        /// </summary>
        public SlideShowData(SlideShowData _slideShowData)
        {
            Delay = _slideShowData.Delay;
            MusicFiles = _slideShowData.MusicFiles;
            FullScreen = _slideShowData.FullScreen;
            Loop = _slideShowData.Loop;
            TransitionOld = _slideShowData.TransitionOld;
            Transition = _slideShowData.Transition;
            PhotoCollection = _slideShowData.PhotoCollection;
            ParentForm = _slideShowData.ParentForm;
            KenBurnsEffect = _slideShowData.KenBurnsEffect;
        }

        /// <summary>
        /// The setter stores the given list itself, not a copy.
        /// </summary>
        public List<string> MusicFiles
        {
            get { return _musicFiles; }
            set { _musicFiles = value; }
        }

        public bool FullScreen
        {
            get { return _fullScreen; }
            set { _fullScreen = value; }
        }

        public bool Loop
        {
            get { return _loop; }
            set { _loop = value; }
        }

        public bool KenBurnsEffect
        {
            get { return _kenBurnsEffect; }
            set { _kenBurnsEffect = value; }
        }

        public int Delay
        {
            get { return _delay; }
            set { _delay = value; }
        }

        public int TransitionOld
        {
            get { return _transitionOld; }
            set { _transitionOld = value; }
        }

        public TransitionType Transition
        {
            get { return _transition; }
            set { _transition = value; }
        }

        public VideoPresetType VideoType
        {
            get { return _videoType; }
            set { _videoType = value; }
        }

        public OutputType OutputType
        {
            get { return _outputType; }
            set { _outputType = value; }
        }

        public string OutputFile
        {
            get { return _outputFile; }
            set { _outputFile = value; }
        }


        public PhotoCollection PhotoCollection
        {
            get { return _photoCollection; }
            set { _photoCollection = value; }
        }

        public Form ParentForm
        {
            get { return _parentForm; }
            set { _parentForm = value; }
        }

        public Color BackgroundColor
        {
            get { return _backgroundColor; }
            set { _backgroundColor = value; }
        }
    }
}
