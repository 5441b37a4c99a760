insert into vnbalance values ('5', 'A', 3, 120), ('5', 'A', 1, 0), ('5', 'A', 2, 450.5), ('5', 'B', 4, 0), ('6', 'A', 5, 300);
insert into compbalance values ('5', 'A', 2, 80), ('5', 'A', 1, 0), ('6', 'B', 7, 60), ('6', 'B', 6, 0);
