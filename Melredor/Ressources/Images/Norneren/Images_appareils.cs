/*
 * Exposes the bitmaps stored in the embedded resource set
 * Melredor.Ressources.Images.Norneren.Images_appareils as static Bitmap properties. Every image
 * getter goes through the shared ResourceManager property, which builds the manager on first use
 * and caches it in a static field. The getter then asks the manager for the object under a fixed
 * key, using the culture held in resourceCulture. When that culture is null the manager uses the
 * thread's current UI culture, so setting Culture once pins every later lookup from this class. No
 * call order is required: the first image read creates the manager.
 */
namespace Melredor.Ressources.Images.Norneren
{


    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Images_appareils
    {
        /// <summary>
        /// Cached manager shared by every getter in this class. It stays null until ResourceManager
        /// is first read, and nothing in the class resets it afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// Culture handed to every GetObject call. It is null by default, and the manager then uses
        /// the current thread's CurrentUICulture. Because the field is static, a value set from one
        /// thread applies to image reads on all threads.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// The class keeps no instance state, since every member is static, so an instance gives
        /// access to nothing the static members don't already give.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Images_appareils()
        {
        }

        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            // The first read builds the manager; later reads skip construction and return the
            // cached instance.
            get
            {
                if ((global::Melredor.Ressources.Images.Norneren.Images_appareils.resourceMan == null))
                {
                    // The base name must match the manifest name of the embedded .resources file.
                    // If no resources can be found for the requested culture or the neutral one,
                    // GetObject throws MissingManifestResourceException rather than returning
                    // null. Passing this type's own assembly makes lookup start there, with
                    // satellite assemblies searched for specific cultures.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Melredor.Ressources.Images.Norneren.Images_appareils", typeof(Images_appareils).Assembly);
                    // From here on every image getter in this class shares this one instance.
                    global::Melredor.Ressources.Images.Norneren.Images_appareils.resourceMan = temp;
                }
                // Reached on every call, so image getters never see a null manager.
                return global::Melredor.Ressources.Images.Norneren.Images_appareils.resourceMan;
            }
        }

        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            // Returns the stored value as is, which is null unless a caller has set it.
            get
            {
                return global::Melredor.Ressources.Images.Norneren.Images_appareils.resourceCulture;
            }
            // Assigning null restores the default of following the current UI culture. A culture
            // without matching satellite resources makes the manager fall back along the parent
            // culture chain to the neutral resources.
            set
            {
                global::Melredor.Ressources.Images.Norneren.Images_appareils.resourceCulture = value;
            }
        }

        /// <summary>
        /// Each image property follows the same two steps: fetch the object stored under the
        /// literal key, then cast it to Bitmap. A missing key yields null, because casting null
        /// succeeds, while an entry of another type throws InvalidCastException at the cast. The
        /// key string, not the property name, decides which entry is read, so renaming the property
        /// leaves the lookup unchanged.
        /// </summary>
        internal static System.Drawing.Bitmap KCC320
        {
            get
            {
                // resourceCulture is read at call time, so a change made through Culture takes
                // effect on the next image access.
                object obj = ResourceManager.GetObject("KCC320", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// KCC320_SA is read under its own key. Nothing here falls back to KCC320 when this entry
        /// is absent.
        /// </summary>
        internal static System.Drawing.Bitmap KCC320_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KCC320_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH120
        {
            get
            {
                object obj = ResourceManager.GetObject("KH120", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH120_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KH120_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// KH150_N, KH150_O and KH150_O_SA are three independent entries. The getters build no key
        /// from suffixes, so each entry must exist in the resource file under exactly this
        /// spelling, and default lookups are case-sensitive.
        /// </summary>
        internal static System.Drawing.Bitmap KH150_N
        {
            get
            {
                object obj = ResourceManager.GetObject("KH150_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH150_O
        {
            get
            {
                object obj = ResourceManager.GetObject("KH150_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH150_O_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KH150_O_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The same N, O and O_SA trio recurs for KH220, with the same rule that each key is
        /// fetched separately.
        /// </summary>
        internal static System.Drawing.Bitmap KH220_N
        {
            get
            {
                object obj = ResourceManager.GetObject("KH220_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH220_O
        {
            get
            {
                object obj = ResourceManager.GetObject("KH220_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH220_O_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KH220_O_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH50
        {
            get
            {
                object obj = ResourceManager.GetObject("KH50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH50_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KH50_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH70
        {
            get
            {
                object obj = ResourceManager.GetObject("KH70", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KH70_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KH70_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Unlike the KCC320, KP320 and KPA320 families, KNT320 has no _SA partner in this class.
        /// Exposing one would need both a new property and a resource entry with that key.
        /// </summary>
        internal static System.Drawing.Bitmap KNT320
        {
            get
            {
                object obj = ResourceManager.GetObject("KNT320", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KP320
        {
            get
            {
                object obj = ResourceManager.GetObject("KP320", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KP320_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KP320_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// KP321 and KP321_SA sit beside KP320 as separate keys. No getter relates one number to
        /// another.
        /// </summary>
        internal static System.Drawing.Bitmap KP321
        {
            get
            {
                object obj = ResourceManager.GetObject("KP321", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KP321_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KP321_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KPA320
        {
            get
            {
                object obj = ResourceManager.GetObject("KPA320", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KPA320_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KPA320_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT120
        {
            get
            {
                object obj = ResourceManager.GetObject("KT120", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT120_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KT120_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// KT150 repeats the N, O and O_SA pattern seen for KH150. Each getter casts its own entry
        /// independently.
        /// </summary>
        internal static System.Drawing.Bitmap KT150_N
        {
            get
            {
                object obj = ResourceManager.GetObject("KT150_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT150_O
        {
            get
            {
                object obj = ResourceManager.GetObject("KT150_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT150_O_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KT150_O_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// KT20_G, KT20_L and KT20_T form the only group here with these suffixes and without an
        /// _SA form. They are read under their literal keys like the rest.
        /// </summary>
        internal static System.Drawing.Bitmap KT20_G
        {
            get
            {
                object obj = ResourceManager.GetObject("KT20_G", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT20_L
        {
            get
            {
                object obj = ResourceManager.GetObject("KT20_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT20_T
        {
            get
            {
                object obj = ResourceManager.GetObject("KT20_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT220_N
        {
            get
            {
                object obj = ResourceManager.GetObject("KT220_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT220_O
        {
            get
            {
                object obj = ResourceManager.GetObject("KT220_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT220_O_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KT220_O_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// KT320 and KT320_SA, like every getter, return whatever the manager yields for the
        /// current culture, so a culture-specific entry overrides the neutral one when present.
        /// </summary>
        internal static System.Drawing.Bitmap KT320
        {
            get
            {
                object obj = ResourceManager.GetObject("KT320", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT320_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KT320_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT50
        {
            get
            {
                object obj = ResourceManager.GetObject("KT50", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT50_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KT50_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT70
        {
            get
            {
                object obj = ResourceManager.GetObject("KT70", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KT70_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KT70_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// The KTT families mirror the KT ones with N, O and O_SA variants, each a separate key.
        /// </summary>
        internal static System.Drawing.Bitmap KTT150_N
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT150_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KTT150_O
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT150_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KTT150_O_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT150_O_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KTT220_N
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT220_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KTT220_O
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT220_O", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap KTT220_O_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT220_O_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// KTT320 and KTT320_SA complete the set of keys exposed by this class.
        /// </summary>
        internal static System.Drawing.Bitmap KTT320
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT320", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        /// Nothing in this class enumerates the resource set. Adding an image therefore takes both
        /// a resource entry and a property of this shape with the same key string.
        /// </summary>
        internal static System.Drawing.Bitmap KTT320_SA
        {
            get
            {
                object obj = ResourceManager.GetObject("KTT320_SA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
