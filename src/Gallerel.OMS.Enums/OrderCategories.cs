/*
 * Order category codes stored as the characters B, C and D, with None as zero.
 */
namespace Gallerel.OMS.Enums
{
    public enum OrderCategories
    {
        None = 0,
        OptionsExercise = 'B',
        AssignmentFromOptionsExercise = 'C',
        ScheduledOptionsExercise = 'D'
    }
}
