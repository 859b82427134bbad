/*
 * Item block kinds with fixed integer values from 0 to 21. Each kind carries a FirebaseName label
 * through EnumDescription. The explicit numbers keep each member's integer value the same if
 * members are reordered, so any stored or compared integers stay valid. A new member needs an
 * unused number.
 */
using CaltaZo.Mobile.Helpers;

namespace CaltaZo.Mobile.Features.Controls
{
    public enum ItemBlockType
    {
        [EnumDescription(FirebaseName = "Geyser Claim")]
        Geyser = 0,

        [EnumDescription(FirebaseName = "Windscreen Claim")]
        Windscreen = 1,

        [EnumDescription(FirebaseName = "Vehicle Claim")]
        Vehicle = 2,

        [EnumDescription(FirebaseName = "Vehicle Accident Claim")]
        VehicleAccident = 3,

        [EnumDescription(FirebaseName = "Building Claim")]
        Building = 4,

        [EnumDescription(FirebaseName = "Contents")]
        Contents = 5,

        [EnumDescription(FirebaseName = "Business")]
        Business = 6,

        [EnumDescription(FirebaseName = "OOTH")]
        OOTH = 7,

        [EnumDescription(FirebaseName = "Motorcycle")]
        Motorcycle = 8,

        [EnumDescription(FirebaseName = "Trailer")]
        Trailer = 9,

        [EnumDescription(FirebaseName = "Caravan")]
        Caravan = 10,

        [EnumDescription(FirebaseName = "Watercraft")]
        Watercraft = 11,

        /// <summary>
        /// This label has no space, unlike most multi-word labels here, so its text does not follow
        /// the member names' spacing.
        /// </summary>
        [EnumDescription(FirebaseName = "PersonalAccident")]
        PersonalAccident = 12,

        [EnumDescription(FirebaseName = "Other")]
        Other = 13,

        [EnumDescription(FirebaseName = "Pet")]
        Pet = 14,

        [EnumDescription(FirebaseName = "CheckersPet")]
        CheckersPet = 15 ,

        /// <summary>
        /// The members from here through LifeF2F are quote and sales kinds rather than claim kinds.
        /// Their labels mostly end in "Quote", which sets them apart from the claim labels above.
        /// </summary>
        [EnumDescription(FirebaseName = "Funeral Quote")]
        Funeral = 16 ,

        [EnumDescription(FirebaseName = "Life Quote")]
        Life = 17 ,

        [EnumDescription(FirebaseName = "Other Quote")]
        OtherQuote = 18,

        [EnumDescription(FirebaseName = "Car and Home Quote")]
        CarAndHomeQuote = 19,

        [EnumDescription(FirebaseName = "Business Quote")]
        BusinessQuote = 20,

        [EnumDescription(FirebaseName = "Life F2F")]
        LifeF2F = 21,
    }
}
