/*
 * Describes one clerk row keyed by a personnel code the caller chooses. Its validation attributes
 * sit on ClercksMetaData. The static constructor makes those attributes visible, so Validator
 * calls and the context's SaveChanges check the same field rules.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuadaVik.Models.EntityModels;

namespace QuadaVik.Models.DomainModel
{
    /// <summary>
    /// One row of Clercks; the caller sets Personal_Code from GetLastIdentity() + 1. Its field
    /// rules stand in ClercksMetaData, which Validator reads through the registered provider.
    /// </summary>
    [MetadataType(typeof(ClercksMetaData))]
    public class Clerck
    {
        static Clerck()
        {
            // Validator reads attributes through TypeDescriptor, so this makes the ClercksMetaData
            // attributes count as Clerck's own; it runs once, before the first Clerck is built.
            TypeDescriptor.AddProviderTransparent(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Clerck)), typeof(Clerck));
        }

        /// <summary>
        /// The database supplies no key, so whatever Personal_Code holds is inserted, 0 if never
        /// set.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int Personal_Code { get; set; }
        public string Name { get; set; }
        public string Family { get; set; }
        public string Father_Name { get; set; }
        public string Birthday_Date { get; set; }
        public string Certificate { get; set; }
        public long Melli_Code { get; set; }
        public string Certificate_Row { get; set; }
        public string Gender { get; set; }
        public string Marital_Status { get; set; }
        public string Military_Service { get; set; }
        public string Situation_Military { get; set; }
        public string Employ_Date { get; set; }
        public string Insurance_Number { get; set; }
        public string Employ_State { get; set; }
        public long Mobile { get; set; }
        /// <summary>
        /// Nullable, so a clerk built without a post keeps null here rather than 0.
        /// </summary>
        public int? IDPost { get; set; }
    }
}
