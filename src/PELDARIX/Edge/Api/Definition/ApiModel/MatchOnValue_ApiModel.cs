/*
 * Pairs a match operator with the text to compare, and offers Equal and NotEqual factories that
 * fill in both.
 */
using System.ComponentModel.DataAnnotations;

namespace PELDARIX.Edge.Api.Definition.ApiModel
{
    public class MatchOnValue_ApiModel
    {
        [Required]
        public MatchOperator_Values_ApiModel Operator { get; set; }

        /// <summary>
        /// Required rejects empty strings by default, so Equal("") builds a model that fails
        /// validation.
        /// </summary>
        [Required]
        public string Value { get; set; } = string.Empty;

        public static MatchOnValue_ApiModel Equal(string value)
        {
            return new MatchOnValue_ApiModel
            {
                Operator = MatchOperator_Values_ApiModel.Equal,
                Value = value
            };
        }

        public static MatchOnValue_ApiModel NotEqual(string value)
        {
            return new MatchOnValue_ApiModel
            {
                Operator = MatchOperator_Values_ApiModel.NotEqual,
                Value = value
            };
        }
    }
}
