/*
 * Sets up Bogus fakers that produce random photo-report visits, each holding several random
 * photos, as sample data for the photo report screen. The constructor builds both fakers once. The
 * photo faker must exist before any visit is generated, because the visit rule for Photos calls it
 * for every visit. GenerateReportData then draws the requested number of visits.
 */
using System;
using System.Collections.Generic;

using Bogus;
using Bogus.DataSets;
using System.Linq;
using ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting;

namespace ZenviRo.Droid.UI.PhotoReporting.Other
{
    /// <summary>
    /// Представляет объект генерации фейковых данных для фрагмента фотоотчетов.
    /// </summary>
    class PhotoReportItemSeeder
    {
        private Faker<PhotoReportItem> VisitReportFaker { get; set; }

        private Faker<PhotoReportImageItem> VisitReportPhotoFaker { get; set; }

        public PhotoReportItemSeeder()
        {
            InitializeFakers();
        }

        private void InitializeFakers()
        {
            // One pick list serves both the user role and the visit type of a generated visit.
            string[] roles = new[] { "CR", "Merch", "Merch+" };

            VisitReportPhotoFaker = new Faker<PhotoReportImageItem>()
                .RuleFor(vr => vr.IdResultDetailPhoto, f => f.Random.Int(50000, 60000))
                .RuleFor(vr => vr.Survey, f => f.Lorem.Sentence(3))
                .RuleFor(vr => vr.Question, f => f.Lorem.Sentence())
                .Rules((f, vr) => {
                    // One random index feeds both addresses, so the thumbnail and the full-size
                    // photo show the same picture.
                    var photoIndex = f.Random.Int(1, 200);
                    vr.PhotoUrl = $"https://picsum.photos/800/600?image={photoIndex}";
                    vr.ThumbnailUrl = $"https://picsum.photos/200/200?image={photoIndex}";
                });

            // Visit dates fall within the year before the day three months ago. Bogus applies
            // rules in the order they are declared, so DtVisitStart is set before DtVisitEnd reads
            // it. For example, a start at 10:00 plus a random 23 minutes gives an end of 10:23 and
            // an in-store time of 00:23:00.
            VisitReportFaker = new Faker<PhotoReportItem>()
                .RuleFor(vr => vr.DtVisitDate, f => f.Date.Past(1, DateTime.Today.AddMonths(-3).Date))
                .RuleFor(vr => vr.IdUser, f => f.Random.Int(10000, 15000))
                .RuleFor(vr => vr.IdAgent, f => f.Random.Int(10000, 15000))
                .RuleFor(vr => vr.DsUser, f => f.Name.FullName())
                .RuleFor(vr => vr.DsUserRole, f => f.PickRandom(roles))
                .RuleFor(vr => vr.DsVisitStatus, f => "Realized")
                .RuleFor(vr => vr.DsVisitType, f => f.PickRandom(roles))
                .RuleFor(vr => vr.DtVisitStart, f => f.Date.Past(1, DateTime.Today.AddMonths(-3)))
                .RuleFor(vr => vr.DtVisitEnd, (f, vr) => vr.DtVisitStart.Value.AddMinutes(f.Random.Int(5, 50)))
                .RuleFor(vr => vr.TsInStoreTime, (f, vr) => { var v1 = vr.DtVisitEnd; var v2 = vr.DtVisitStart; return v1.HasValue && v2.HasValue ? (TimeSpan?)(v1.GetValueOrDefault() - v2.GetValueOrDefault()) : null; })
                .RuleFor(vr => vr.Photos, f => VisitReportPhotoFaker.Generate(f.Random.Int(3, 8)));
        }

        /// <summary>
        /// GenerateForever never ends, so Take bounds it. ToList fixes the result, so enumerating
        /// it twice yields the same visits. A count of zero gives an empty list.
        /// </summary>
        public IEnumerable<PhotoReportItem> GenerateReportData(int count)
            => VisitReportFaker.GenerateForever().Take(count).ToList();

    }
}
