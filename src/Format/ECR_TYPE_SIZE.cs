/*
 * Abstract base whose only member is the Size each subclass must report.
 */
namespace EcrDataCtrl.Format {
    public abstract class ECR_TYPE_SIZE {
        public abstract int Size { get; }
    }
}
