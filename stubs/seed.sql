-- Stand-in for the larger program's data: two supervisors and three logged entries.
INSERT INTO PartnerOrganizations (IdSupervisor, Supervisor) VALUES (1, 'Dana Whitfield'), (2, 'Marco Bellini');
INSERT INTO CandidatesLogCalendars (CflogId, CflogD, CflogFrom, Cflogto, Status) VALUES
    (1, 'Interpreting session', '2026-12-01 09:00:00', '2026-12-01 11:30:00', 'Pending'),
    (2, 'Translation review', '2026-12-02 13:00:00', '2026-12-02 15:00:00', 'Pending'),
    (3, 'Community outreach', '2026-12-03 10:00:00', '2026-12-03 12:15:00', 'Pending');
