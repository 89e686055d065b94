namespace App
{
    internal sealed class SingletonHolder01
    {
        
        protected internal static readonly SingletonHolder01 Instance01;
    }
    
    internal sealed class SingletonHolder02
    {
        
        protected internal static readonly SingletonHolder02 Instance02;
    }
    
    internal sealed class SingletonHolder03
    {
        
        protected internal static readonly SingletonHolder03 Instance03;
    }
    
    internal sealed class SingletonHolder04
    {
        
        protected internal static readonly SingletonHolder04 Instance04;
    }
    
    internal sealed partial class SingletonHolder05
    {
        
        internal static readonly SingletonHolder05 Instance05;
    }
    
    internal sealed class SingletonHolder06
    {
        
        internal static readonly SingletonHolder06 Instance06;
    }
    
    internal sealed class SingletonHolder07
    {
        
        protected internal static readonly SingletonHolder07 Instance07;
    }
    
    internal sealed class SingletonHolder08
    {
        
        internal static readonly SingletonHolder08 Instance08;
    }
    
    internal sealed class SingletonHolder09
    {
        
        internal static readonly SingletonHolder09 Instance09;

        protected internal static readonly SingletonHolder09 AlternateInstance09;
    }
    
    internal sealed class SingletonHolder10
    {
        
        internal static readonly SingletonHolder10 Instance10;
    }
    
    internal sealed class SingletonHolder11
    {
        
        internal static readonly SingletonHolder11 Instance11;
    }
    
    internal sealed class SingletonHolder12
    {
        
        internal static readonly SingletonHolder12 Instance12;
    }
    
    internal sealed class SingletonHolder13
    {
        
        internal static readonly SingletonHolder13 Instance13;
    }
    
    internal sealed class SingletonHolder14
    {
        
        protected internal static readonly SingletonHolder14 Instance14;

        internal static readonly SingletonHolder14 AlternateInstance14;
    }
    
    internal sealed class SingletonHolder15
    {
        
        internal static readonly SingletonHolder15 Instance15;
    }
    
    internal sealed class SingletonHolder16
    {
        
        internal static readonly SingletonHolder16 Instance16;

        protected internal static readonly SingletonHolder16 AlternateInstance16;
    }
    
    internal sealed class SingletonHolder17
    {
        
        internal static readonly SingletonHolder17 Instance17;
    }

    internal sealed class SingletonHolder18
    {

        internal static readonly SingletonHolder18 Instance18;
    }

    internal sealed class SingletonHolder19
    {

        internal static readonly SingletonHolder19 Instance19;
    }
    
    internal sealed class SingletonHolder20
    {
        
        internal static readonly SingletonHolder20 Instance20;
    }
    
    internal sealed class SingletonHolder21
    {
        
        protected internal static readonly SingletonHolder21 Instance21;
    }
    
    internal sealed class SingletonHolder22
    {
        
        internal static readonly SingletonHolder22 Instance22;
    }
    
    internal sealed class SingletonHolder23
    {
        
        protected internal static readonly SingletonHolder23 Instance23;
    }
    
    internal sealed class SingletonHolder24
    {
        
        internal static readonly SingletonHolder24 Instance24;
    }
    
    internal sealed class SingletonHolder25
    {
        
        protected internal static readonly SingletonHolder25 Instance25;
    }
    
    internal sealed class SingletonHolder26
    {
        
        protected internal static readonly SingletonHolder26 Instance26;
    }
    
    internal sealed class SingletonHolder27
    {
        
        internal static readonly SingletonHolder27 Instance27;
    }
    
    internal sealed class SingletonHolder28
    {
        
        protected internal static readonly SingletonHolder28 Instance28;
    }
    
    internal sealed class SingletonHolder29
    {
        
        internal static readonly SingletonHolder29 Instance29;
    }
    
    internal sealed class SingletonHolder30
    {
        
        protected internal static readonly SingletonHolder30 Instance30;
    }
    
    internal sealed class SingletonHolder31
    {
        
        protected internal static readonly SingletonHolder31 Instance31;
    }
    
    internal sealed class SingletonHolder32
    {
        
        protected internal static readonly SingletonHolder32 Instance32;
    }
    
    internal sealed class SingletonHolder33
    {
        
        internal static readonly SingletonHolder33 Instance33;
    }
    
    internal sealed class SingletonHolder34
    {
        
        protected internal static readonly SingletonHolder34 Instance34;
    }
    
    internal sealed class SingletonHolder35
    {
        
        protected internal static readonly SingletonHolder35 Instance35;
    }
    
    internal sealed class SingletonHolder36
    {
        
        internal static readonly SingletonHolder36 Instance36;

        protected internal static readonly SingletonHolder36 AlternateInstance36;
    }
    
    internal sealed class SingletonHolder37
    {
        
        protected internal static readonly SingletonHolder37 Instance37;
    }
    
    internal sealed class SingletonHolder38
    {
        
        protected internal static readonly SingletonHolder38 Instance38;
    }
    
    internal sealed class SingletonHolder39
    {
        
        internal static readonly SingletonHolder39 Instance39;
    }
    
    internal sealed class SingletonHolder40
    {
        
        protected internal static readonly SingletonHolder40 Instance40;
    }
    
    internal sealed class SingletonHolder41
    {
        
        internal static readonly SingletonHolder41 Instance41;
    }
    
    internal sealed class SingletonHolder42
    {
        
        protected internal static readonly SingletonHolder42 Instance42;
    }
    
    internal sealed class SingletonHolder43
    {
        
        protected internal static readonly SingletonHolder43 Instance43;
    }
    
    internal sealed class SingletonHolder44
    {
        
        protected internal static readonly SingletonHolder44 Instance44;
    }
    
    internal sealed class SingletonHolder45
    {
        
        internal static readonly SingletonHolder45 Instance45;
    }
    
    internal sealed class SingletonHolder46
    {
        
        protected internal static readonly SingletonHolder46 Instance46;
    }
    
    internal sealed class SingletonHolder47
    {
        
        internal static readonly SingletonHolder47 Instance47;
    }
    
    internal sealed class SingletonHolder48
    {
        
        internal static readonly SingletonHolder48 Instance48;
    }
    
    internal sealed class SingletonHolder49
    {
        
        protected internal static readonly SingletonHolder49 Instance49;
    }
    
    internal sealed class SingletonHolder50
    {
        
        internal static readonly SingletonHolder50 Instance50;
    }
    
    internal sealed class SingletonHolder51
    {
        
        protected internal static readonly SingletonHolder51 Instance51;
    }
    
    internal sealed class SingletonHolder52
    {
        
        protected internal static readonly SingletonHolder52 Instance52;
    }
    
    internal sealed class SingletonHolder53
    {
        
        protected internal static readonly SingletonHolder53 Instance53;
    }
    
    internal sealed class SingletonHolder54
    {
        
        internal static readonly SingletonHolder54 Instance54;
    }
    
    internal sealed class SingletonHolder55
    {
        
        protected internal static readonly SingletonHolder55 Instance55;
    }
    
    internal sealed class SingletonHolder56
    {
        
        internal static readonly SingletonHolder56 Instance56;
    }
    
    internal sealed class SingletonHolder57
    {
        
        protected internal static readonly SingletonHolder57 Instance57;
    }
    
    internal sealed class SingletonHolder58
    {
        
        protected internal static readonly SingletonHolder58 Instance58;
    }
    
    internal sealed class SingletonHolder59
    {
        
        protected internal static readonly SingletonHolder59 Instance59;
    }
    
    internal sealed class SingletonHolder60
    {
        
        protected internal static readonly SingletonHolder60 Instance60;
    }
    
    internal sealed class SingletonHolder61
    {
        
        internal static readonly SingletonHolder61 Instance61;
    }
    
    internal sealed class SingletonHolder62
    {
        
        internal static readonly SingletonHolder62 Instance62;
    }
    
    internal sealed class SingletonHolder63
    {
        
        protected internal static readonly SingletonHolder63 Instance63;
    }
    
    internal sealed class SingletonHolder64
    {
        
        protected internal static readonly SingletonHolder64 Instance64;
    }
    
    internal sealed class SingletonHolder65
    {
        
        internal static readonly SingletonHolder65 Instance65;
    }
    
    internal sealed class SingletonHolder66
    {
        
        protected internal static readonly SingletonHolder66 Instance66;
    }
    
    internal sealed class SingletonHolder67
    {
        
        internal static readonly SingletonHolder67 Instance67;
    }
    
    internal sealed class SingletonHolder68
    {
        
        internal static readonly SingletonHolder68 Instance68;
    }
    
    internal sealed class SingletonHolder69
    {
        
        internal static readonly SingletonHolder69 Instance69;
    }

    internal sealed class SingletonHolder70
    {
        
        protected internal static readonly SingletonHolder70 Instance70;
    }
    
    internal sealed class SingletonHolder71
    {
        
        internal static readonly SingletonHolder71 Instance71;
    }
    
    internal sealed class SingletonHolder72
    {
        
        protected internal static readonly SingletonHolder72 Instance72;
    }
    
    internal sealed class SingletonHolder73
    {
        
        protected internal static readonly SingletonHolder73 Instance73;
    }
    
    internal sealed class SingletonHolder74
    {
        
        protected internal static readonly SingletonHolder74 Instance74;
    }
    
    internal sealed class SingletonHolder75
    {
        
        internal static readonly SingletonHolder75 Instance75;
    }
    
    internal sealed class SingletonHolder76
    {
        
        internal static readonly SingletonHolder76 Instance76;
    }
    
    internal sealed class SingletonHolder77
    {
        
        protected internal static readonly SingletonHolder77 Instance77;
    }
    
    internal sealed class SingletonHolder78
    {
        
        protected internal static readonly SingletonHolder78 Instance78;
    }
    
    internal sealed class SingletonHolder79
    {
        
        internal static readonly SingletonHolder79 Instance79;
    }
    
    internal sealed class SingletonHolder80
    {
        
        protected internal static readonly SingletonHolder80 Instance80;
    }
    
    internal sealed class SingletonHolder81
    {
        
        protected internal static readonly SingletonHolder81 Instance81;
    }
    
    internal sealed class SingletonHolder82
    {
        
        protected internal static readonly SingletonHolder82 Instance82;
    }
    
    internal sealed class SingletonHolder83
    {
        
        protected internal static readonly SingletonHolder83 Instance83;
    }
    
    internal sealed class SingletonHolder84
    {
        
        protected internal static readonly SingletonHolder84 Instance84;
    }
    
    internal sealed class SingletonHolder85
    {
        
        internal static readonly SingletonHolder85 Instance85;
    }
    
    internal sealed class SingletonHolder86
    {
        
        protected internal static readonly SingletonHolder86 Instance86;
    }
    
    internal sealed class SingletonHolder87
    {
        
        protected internal static readonly SingletonHolder87 Instance87;
    }
    
    internal sealed class SingletonHolder88
    {
        
        protected internal static readonly SingletonHolder88 Instance88;
    }
    
    internal sealed class SingletonHolder89
    {
        
        protected internal static readonly SingletonHolder89 Instance89;
    }
    
    internal sealed class SingletonHolder90
    {
        
        protected internal static readonly SingletonHolder90 Instance90;
    }
    
    internal sealed class SingletonHolder91
    {
        
        protected internal static readonly SingletonHolder91 Instance91;
    }
    
    internal sealed class SingletonHolder92
    {
        
        protected internal static readonly SingletonHolder92 Instance92;
    }
    
    internal sealed class SingletonHolder93
    {
        
        protected internal static readonly SingletonHolder93 Instance93;
    }
    
    internal sealed class SingletonHolder94
    {
        
        protected internal static readonly SingletonHolder94 Instance94;
    }
    
    internal sealed class SingletonHolder95
    {
        
        protected internal static readonly SingletonHolder95 Instance95;
    }
    
    internal sealed class SingletonHolder96
    {
        
        protected internal static readonly SingletonHolder96 Instance96;
    }
    
    internal sealed class SingletonHolder97
    {
        
        internal static readonly SingletonHolder97 Instance97;
    }
    
    internal sealed class SingletonHolder98
    {
        
        internal static readonly SingletonHolder98 Instance98;
    }
    
    internal sealed class SingletonHolder99
    {
        
        protected internal static readonly SingletonHolder99 Instance99;
    }
    
    internal sealed class SingletonHolder100
    {
        
        protected internal static readonly SingletonHolder100 Instance100;
    }
    
    internal sealed class SingletonHolder101
    {
        
        protected internal static readonly SingletonHolder101 Instance101;
    }

    internal sealed class SingletonHolder102
    {

        internal static readonly SingletonHolder102 Instance102;
    }

    internal sealed partial class SingletonHolder103
    {
        
        internal static readonly SingletonHolder103 Instance103;
    }

    internal sealed class SingletonHolder104
    {

        protected internal static readonly SingletonHolder104 Instance104;
    }
    
    internal sealed class SingletonHolder105
    {
        
        protected internal static readonly SingletonHolder105 Instance105;

        internal static readonly SingletonHolder105 AlternateInstance105;
    }
    
    internal sealed class SingletonHolder106
    {
        
        protected internal static readonly SingletonHolder106 Instance106;
    }
    
    internal sealed class SingletonHolder107
    {
        
        protected internal static readonly SingletonHolder107 Instance107;
    }
    
    internal sealed partial class SingletonHolder108
    {
        
        protected internal static readonly SingletonHolder108 Instance108;
    }
    
    internal sealed class SingletonHolder109
    {
        
        protected internal static readonly SingletonHolder109 Instance109;
    }
    
    internal sealed class SingletonHolder110
    {
        
        protected internal static readonly SingletonHolder110 Instance110;
    }
    
    internal sealed class SingletonHolder111
    {
        
        internal static readonly SingletonHolder111 Instance111;
    }
    
    internal sealed class SingletonHolder112
    {

        protected internal static readonly SingletonHolder112 Instance112;
    }

    public sealed class ContentSettings : ContentSettingsBase
    {
        private ContentSettings()
        {
            this.loadedContent = string.Empty;
        }

        static ContentSettings()
        {
            initialized = true;
        }

        public static ContentSettingsBase Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ContentSettings();
                }
                return instance;
            }
        }

        public string ActiveDocumentName
        {
            get
            {
                return Autodesk.Navisworks.Api.Application.ActiveDocument.Title;
            }
        }

        public string NullValue
        {
            get
            {
                return null;
            }
        }

        public string SourceUri
        {
            set
            {
                if (this.sourceUri != value)
                    this.loadedContent = string.Empty;
                this.sourceUri = value;
            }
        }

        public bool IsAvailable
        {
            get
            {
                if (Autodesk.Navisworks.Api.Application.ActiveDocument != null)
                {
                    return Holder183.IsDocumentValid(Autodesk.Navisworks.Api.Application.ActiveDocument);
                }
                return false;
            }
        }

        public string LoadedContent
        {
            get
            {
                if (this.IsAvailable)
                {
                    if (string.IsNullOrEmpty(this.loadedContent))
                    {
                        this.loadedContent = Autodesk.Navisworks.OdViewDll.AppFrameBridge.HttpRequest.Send(this.sourceUri, "", null, null, Autodesk.Navisworks.OdViewDll.AppFrameBridge.HttpMethod.GET);
                    }
                }
                return this.loadedContent;
            }
        }
    }
}
