namespace Peltatec
{
    /// <summary>
    /// Les différents types de matrice de Peltatec.
    /// </summary>
    public enum MatrixType
    {
        /// <summary>
        /// Only Default has an explicit value. Every later member is numbered implicitly, so
        /// inserting a member shifts the numbers of all the members after it.
        /// </summary>
        Default = 0,
        Matrix1MAO,
        Matrix2MAO,
        Matrix2MAOR,
        Matrix3MAO,
        MatrixMID,
        MatrixMIDI,
        MatrixBN,
        MatrixMA,
        Matrix1CAA,
        Matrix2CAA,
        Matrix3CAA,
        Matrix1DAA,
        Matrix2DAA,
        Matrix3DAA,
        Matrix1COO,
        Matrix2COO,
        Matrix3COO,
        Matrix1DOO,
        Matrix2DOO,
        Matrix3DOO,
        ScalarH,
        ScalarS,
        Scalar1C,
        Scalar2C,
        Scalar3C,
        Scalar1D,
        Scalar2D,
        Scalar3D,
        VectorD,
        VectorDMAX,
        VectorI,
        VectorIMAX,
        VectorQ,
        VectorQStar,
        VectorR,
        VectorRStar,
        Vector1EQ,
        Vector2EQ,
        Vector3EQ,
        Vector1Ci,
        Vector2Ci,
        Vector3Ci,
        Vector1Di,
        Vector2Di,
        Vector3Di,
        Other,
        MatrixAFC,
        VectorMobilisationP,
        VectorMobilisationN,
        Matrix2CAADAA
    }

    /// <summary>
    /// Les dialogues de Peltatec.
    /// </summary>
    /// <remarks>
    /// A ajouter dans cet enumeré les dialogues que vous avez rajoutés.
    /// </remarks>
    public enum WndType
    {
        /// <summary>
        /// Members are numbered implicitly from 0, in the order declared.
        /// </summary>
        DialogActorList,
        DialogGeneralSummary,
        DialogGenerate,
        DialogObjectiveList,
        DialogProjectName,
        DialogSimulation,
        DialogUserList
    }
}
