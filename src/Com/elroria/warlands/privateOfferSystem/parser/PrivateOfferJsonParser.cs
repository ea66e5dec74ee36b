/*
 * Turns the JSON strings stored on a private offer into parsed objects, filling OfferDescriptionVo
 * and Conditions in place. Each method does nothing when its field is already set. Parse
 * exceptions are caught and leave the field null, so a later call tries again.
 */
using System;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.privateOfferSystem.model.vos.json.conditions;
using com.elroria.warlands.privateOfferSystem.model.vos.json.offerDescription;
using Newtonsoft.Json;

namespace com.elroria.warlands.privateOfferSystem.parser
{
    public static class PrivateOfferJsonParser
    {
        /// <summary>
        /// Returns false when there is no description string or it was parsed before, and true once
        /// a parse has been attempted, even one that threw.
        /// </summary>
        public static bool ParseOfferDescriptions(PrivateOfferVO privateOffer)
        {
            string descriptionsJsonString = privateOffer.OfferDescription;
            if (descriptionsJsonString == null)
            {
                return false;
            }

            if (privateOffer.OfferDescriptionVo != null)
            {
                // This is already parsed
                return false;
            }

            if (string.IsNullOrEmpty(descriptionsJsonString))
            {
                // Nothing to do
            }

            try
            {
                privateOffer.OfferDescriptionVo = JsonConvert.DeserializeObject<PrivateOfferDescriptionVO>(descriptionsJsonString);
            }
            catch (Exception)
            {

            }
            return true;
        }

        public static void ParseConditions(PrivateOfferVO privateOffer)
        {
            // The condition JSON is read from Description.
            if (string.IsNullOrEmpty(privateOffer.Description))
            {
                return;
            }

            if (privateOffer.Conditions != null)
            {
                return;
            }

            try
            {
                privateOffer.Conditions = JsonConvert.DeserializeObject<PrivateOfferConditionRootVO>(privateOffer.Description);
            }
            catch (Exception)
            {
           }
        }
    }
}
